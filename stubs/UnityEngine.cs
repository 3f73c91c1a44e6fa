// A plain stand-in for the Unity engine: only the members that src/ and player/ call.
// player/ plays the engine's part (scene, Awake, Start, Update, input).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		/// <summary>Every object of the loaded scene, in the order it was made.</summary>
		public static List<GameObject> scene = new List<GameObject>();
		public Transform transform;
		public bool activeSelf = true;
		List<Component> components = new List<Component>();

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			scene.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) { activeSelf = value; }

		/// <summary>
		/// In Unity, AddComponent on an active object runs the new component's Awake at once. This
		/// stub only attaches the component, and Awake comes later from the player's Load.
		/// </summary>
		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T[] GetComponentsInChildren<T> () where T : Component
		{
			List<T> found = components.OfType<T>().ToList();
			for (int i = 0; i < transform.childCount; ++i)
				found.AddRange(transform.GetChild(i).gameObject.GetComponentsInChildren<T>());
			return found.ToArray();
		}

		public static GameObject Find (string name) { return scene.Find(go => go.name == name && go.activeInHierarchy); }

		/// <summary>Calls the method of that name, public or private, on each component that has it.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			// A method that no component has is skipped silently here, while Unity's SendMessage
			// by default logs an error when nothing receives it.
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		Transform mParent;
		List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return mParent; }
			set
			{
				if (mParent != null) mParent.children.Remove(this);
				mParent = value;
				if (value != null) value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print (object message) { Console.WriteLine(message); }
	}

	public class Collider : Behaviour { }

	public class AudioSource : Behaviour
	{
		float mVolume = 1f;
		DateTime mStart;
		public bool isPlaying;

		public float volume { get { return mVolume; } set { mVolume = Math.Clamp(value, 0f, 1f); } }

		/// <summary>Seconds since Play by the clock; setting it seeks.</summary>
		public float time
		{
			get { return isPlaying ? (float)(DateTime.Now - mStart).TotalSeconds : 0f; }
			set { mStart = DateTime.Now.AddSeconds(-value); }
		}

		public void Play () { isPlaying = true; time = 0f; }
		public void Stop () { isPlaying = false; }
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		/// <summary>Reads Resources/path.txt beside the program; null when there is none.</summary>
		public static Object Load (string path, Type type)
		{
			// The type argument is ignored here, whereas Unity uses it to filter what it loads.
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (!File.Exists(file)) return null;
			return new TextAsset { name = Path.GetFileNameWithoutExtension(file), text = File.ReadAllText(file) };
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		/// <summary>The key held down in the current frame, set by player/.</summary>
		public static KeyCode? down;
		/// <summary>
		/// GetKey is true only in the frame the key was set, like GetKeyDown, unlike Unity, where
		/// GetKey stays true while the key is held.
		/// </summary>
		public static bool GetKey (KeyCode key) { return down == key; }
		public static bool GetKeyDown (KeyCode key) { return down == key; }
		public static bool GetKeyDown (string name) { return down != null && string.Equals(down.ToString(), name, StringComparison.OrdinalIgnoreCase); }
	}

	public enum SystemLanguage { Chinese, German, Spanish, French, Italian, Japanese, Korean, Polish, Portuguese, English, Unknown }

	public static class Application
	{
		/// <summary>Set by Quit; player/ ends when it sees it.</summary>
		public static bool quitCalled;
		public static void Quit () { quitCalled = true; }

		public static SystemLanguage systemLanguage
		{
			get
			{
				string culture = CultureInfo.CurrentUICulture.EnglishName;
				return Enum.GetValues<SystemLanguage>().FirstOrDefault(l => culture.StartsWith(l.ToString()), SystemLanguage.Unknown);
			}
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Debug
	{
		public static void LogError (object message) { Console.Error.WriteLine(message); }
	}

	public class AddComponentMenu : Attribute { public AddComponentMenu (string menuName) { } }
	public class RequireComponent : Attribute { public RequireComponent (Type type) { } }
	public class ExecuteInEditMode : Attribute { }
}
