// The start: plays the Unity engine's part. It builds the pad or the menu scene in code, calls Awake,
// Start and Update on its objects, and turns typed commands into NGUI's touch and key events.
using System;
using System.Globalization;
using System.Threading;
using UnityEngine;

public static class Program
{
	const string usage = "usage: Player pad | Player menu [LANGUAGE] [banner] [WIDTHxHEIGHT]";

	public static int Main (string[] args)
	{
		if (args.Length == 0 || args[0] != "pad" && args[0] != "menu")
		{
			Console.Error.WriteLine(usage);
			return 2;
		}
		if (args[0] == "pad") Pad();
		else
		{
			BuidSettings357.LanguageSettings language = BuidSettings357.LanguageSettings.Multilang;
			bool banner = false;
			for (int i = 1; i < args.Length; ++i)
			{
				string[] size = args[i].Split('x');
				if (args[i] == "banner") banner = true;
				else if (size.Length == 2 && int.TryParse(size[0], out Screen.width) && int.TryParse(size[1], out Screen.height)) { }
				else if (!Enum.TryParse(args[i], out language))
				{
					Console.Error.WriteLine(usage);
					return 2;
				}
			}
			Menu(language, banner);
		}
		// Runs one Step per input line until Quit is called or input ends; only a quit prints
		// quit.
		string line;
		while (!Application.quitCalled && (line = Console.ReadLine()) != null) Step(line);
		if (Application.quitCalled) Console.WriteLine("quit");
		return 0;
	}

	/// <summary>Builds and loads the pad scene: the menu's three toggles and three loops.</summary>
	public static void Pad ()
	{
		Clear();
		GameObject content = Make("Content", null);
		GameObject menu = Make("Menu", content);
		Button("Sync", menu).AddComponent<Sync>();
		Button("Volums", menu).AddComponent<Volums>();
		GameObject activ = Button("Activ", menu);
		activ.AddComponent<Activ>();
		Make("Label", activ);
		Make("Icon", activ);
		Make("AudioOk", activ).SetActive(false);
		// Each loop's children are Label and then VolumeN, so VolumeN, which carries the UILabel
		// and starts inactive, is child 1. While it is hidden, Find and press cannot reach UpN and
		// DownN.
		for (int i = 1; i <= 3; ++i)
		{
			GameObject loop = Button("Loop" + i, content);
			loop.AddComponent<audiobutt>();
			loop.AddComponent<AudioSource>().volume = 0.5f;
			Make("Label", loop);
			GameObject volume = Make("Volume" + i, loop);
			volume.AddComponent<UILabel>();
			volume.SetActive(false);
			GameObject up = Make("Up" + i, volume);
			up.AddComponent<UPvol>();
			up.AddComponent<Collider>();
			GameObject down = Make("Down" + i, volume);
			down.AddComponent<DOWNvol>();
			down.AddComponent<Collider>();
		}
		Load();
	}

	/// <summary>Builds and loads the menu scene with the build's language and banner settings.</summary>
	public static void Menu (BuidSettings357.LanguageSettings language, bool banner)
	{
		Clear();
		GameObject root = Make("UI Root", null);
		root.AddComponent<UIRoot>();
		root.AddComponent<Exit>();
		Make("Background", root).AddComponent<UITiledSprite>();
		GameObject bannerObject = Make("Banner", root);
		bannerObject.AddComponent<UITexture>();
		bannerObject.AddComponent<Banner>();
		GameObject settings = Make("Settings", root);
		settings.AddComponent<Localization>();
		BuidSettings357 build = settings.AddComponent<BuidSettings357>();
		// The build settings are set before Load, so Awake and Start already see them.
		build.language = language;
		build.banner = banner;
		GameObject list = Make("Language", root);
		// Each change of the popup's value is passed on as a SelectChange message to the
		// components of the Language object.
		list.AddComponent<UIPopupList>().onChange.Add(() => list.SendMessage("SelectChange"));
		list.AddComponent<LanguageSelection>();
		list.AddComponent<Change>();
		GameObject name = Make("Name", root);
		name.AddComponent<UIInputSaved>();
		name.AddComponent<UISlicedSprite>();
		GameObject info = Make("Info", root);
		GameObject help = Make("Help", root);
		help.AddComponent<UIFilledSprite>();
		// Close is a child of Help, so it can be found and pressed only while Help is shown.
		help.SetActive(false);
		GameObject close = Make("Close", help);
		foreach (GameObject button in new[] { info, close })
		{
			UIButtonActivate activate = button.AddComponent<UIButtonActivate>();
			activate.target = help;
			activate.state = button == info;
			button.AddComponent<Collider>();
		}
		Load();
	}

	/// <summary>One typed command, then one frame, then the printed scene.</summary>
	public static void Step (string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		// press imitates a tap. Only an active object of that name with an enabled Collider gets
		// OnPress true, then OnPress false, then OnClick.
		if (command == "press" && words.Length == 2)
		{
			GameObject go = GameObject.Find(words[1]);
			Collider collider = go == null ? null : go.GetComponent<Collider>();
			if (collider != null && collider.enabled)
			{
				go.SendMessage("OnPress", true);
				go.SendMessage("OnPress", false);
				go.SendMessage("OnClick");
			}
		}
		else if (command == "key" && words.Length == 2 && Enum.TryParse(words[1], out KeyCode key)) Input.down = key;
		else if (command == "select" && words.Length == 3 && GameObject.Find(words[1])?.GetComponent<UIPopupList>() is UIPopupList list) list.value = words[2];
		else if (command == "wait" && words.Length == 2 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds)) Thread.Sleep(TimeSpan.FromSeconds(seconds));
		else Console.Error.WriteLine("commands: press NAME | key NAME | select NAME ITEM | wait SECONDS");
		// Every command, even an unknown one, is followed by one Update pass over a copy of the
		// scene. activeInHierarchy is read as each object is reached, so an object hidden earlier
		// in the same pass skips its Update.
		foreach (GameObject go in GameObject.scene.ToArray())
			if (go.activeInHierarchy) go.SendMessage("Update");
		// Clearing the key here makes a typed key last for exactly one Update pass.
		Input.down = null;
		Print();
	}

	static void Clear ()
	{
		// Only the scene and the quit flag are reset. Localization.language, Input.down and Screen
		// keep their values from one scene to the next.
		GameObject.scene.Clear();
		Application.quitCalled = false;
	}

	static void Load ()
	{
		// All objects get Awake before any gets Start, in creation order.
		foreach (GameObject go in GameObject.scene.ToArray()) go.SendMessage("Awake");
		foreach (GameObject go in GameObject.scene.ToArray()) go.SendMessage("Start");
		Print();
	}

	static GameObject Make (string name, GameObject parent)
	{
		// The constructor adds the object to the scene, so creation order is also the order of
		// Awake, Start, Update and printing.
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	static GameObject Button (string name, GameObject parent)
	{
		GameObject go = Make(name, parent);
		go.AddComponent<UIButton>();
		// The Collider is what press requires.
		go.AddComponent<Collider>();
		return go;
	}

	static void Print ()
	{
		// Roots start the walk; their children follow depth first, with two more spaces of indent
		// per level.
		foreach (GameObject go in GameObject.scene)
			if (go.transform.parent == null) Print(go.transform, "");
		// Only the menu scene holds a Localization, so only the menu prints the language line.
		if (GameObject.scene.Exists(go => go.GetComponent<Localization>() != null)) Console.WriteLine("language=" + Localization.language);
	}

	static void Print (Transform transform, string indent)
	{
		GameObject go = transform.gameObject;
		string line = indent + go.name + (go.activeSelf ? "" : " (inactive)");
		if (go.GetComponent<UIButton>() is UIButton button) line += " sprite=" + button.normalSprite;
		if (go.GetComponent<UILabel>() is UILabel label) line += " label=" + label.text;
		// Time shows one decimal and volume at most two, both in invariant culture, so a volume of
		// 0.5 prints as 0.5 and 1 prints as 1.
		if (go.GetComponent<AudioSource>() is AudioSource audio)
			line += (audio.isPlaying ? " playing time=" + audio.time.ToString("0.0", CultureInfo.InvariantCulture) : " stopped") + " volume=" + audio.volume.ToString("0.##", CultureInfo.InvariantCulture);
		if (go.GetComponent<Collider>() is Collider collider && !collider.enabled) line += " collider=off";
		if (go.GetComponent<UITexture>() is UITexture texture) line += texture.enabled ? " texture=shown top=" + texture.topAnchor.absolute : " texture=hidden";
		if (go.GetComponent<UISprite>() is UISprite sprite) line += " type=" + sprite.type;
		if (go.GetComponent<UIPopupList>() is UIPopupList list) line += " items=" + string.Join(",", list.items) + " value=" + list.value;
		Console.WriteLine(line);
		for (int i = 0; i < transform.childCount; ++i) Print(transform.GetChild(i), indent + "  ");
	}
}
