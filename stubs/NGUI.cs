// A small replacement for the NGUI widgets, written from the scripts' calls: only the members they use.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public class AnchorPoint
	{
		public int absolute;
	}

	public AnchorPoint topAnchor = new AnchorPoint();
}

public class UITexture : UIWidget { }

public class UILabel : UIWidget
{
	public string text;
}

public class UISprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled }

	public virtual Type type { get { return Type.Simple; } }
}

public class UIButton : MonoBehaviour
{
	public string normalSprite;
}

public class UIInput : MonoBehaviour { }

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;
}

public static class EventDelegate
{
	public delegate void Callback ();

	public static void Add (List<Callback> list, Callback callback) { list.Add(callback); }
}

public class UIPopupList : MonoBehaviour
{
	/// <summary>The list whose onChange is running.</summary>
	public static UIPopupList current;
	public List<string> items = new List<string>();
	public List<EventDelegate.Callback> onChange = new List<EventDelegate.Callback>();
	string mValue;

	/// <summary>Setting the value, as picking an item does, makes this list current and runs onChange.</summary>
	public string value
	{
		get { return mValue; }
		set
		{
			mValue = value;
			current = this;
			foreach (EventDelegate.Callback callback in onChange.ToArray()) callback();
		}
	}
}

public class Localization : MonoBehaviour
{
	public static Localization instance;
	public static string language;
	public TextAsset[] languages;

	/// <summary>The names of the loaded languages; empty slots are skipped.</summary>
	public static string[] knownLanguages
	{
		get { return instance == null || instance.languages == null ? null : instance.languages.Where(l => l != null).Select(l => l.name).ToArray(); }
	}

	void Awake () { instance = this; }
}

public static class NGUITools
{
	public static void SetActive (GameObject go, bool state) { go.SetActive(state); }
}
