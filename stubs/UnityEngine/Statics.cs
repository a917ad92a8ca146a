// Stand-in for the Unity engine (UnityEngine.dll): the static services the scripts call. What the
// Unity player would take from the device (screen, touches, keys, platform) is set by the host.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>The level loads at the end of the frame: scene objects not kept by DontDestroyOnLoad are removed.</summary>
		public static void LoadLevel(string name)
		{
			Host.levelToLoad = name;
		}

		public static void OpenURL(string url)
		{
			Host.URLs.Add(url);
			Host.Print("url: " + url);
		}

		public static void Quit()
		{
			Host.Quits++;
			Host.Print("quit");
		}
	}

	public static class Screen
	{
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 480;
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public static class Input
	{
		internal static readonly List<Touch> touches = new List<Touch>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		/// <summary>The "Restart" button is the R key; a key fed for a frame is pressed and released in it.</summary>
		public static bool GetButtonUp(string buttonName)
		{
			return buttonName == "Restart" && keysDown.Contains(KeyCode.R);
		}

		public static Vector3 mousePosition { get; internal set; }
	}

	/// <summary>Saved preferences, kept in memory.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object v) && v is int i ? i : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static string GetString(string key)
		{
			return values.TryGetValue(key, out object v) && v is string s ? s : "";
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	/// <summary>The game's art is not here: each path loads a blank placeholder texture of that name.</summary>
	public static class Resources
	{
		internal static readonly Dictionary<string, Texture2D> loaded = new Dictionary<string, Texture2D>();

		public static Object Load(string path)
		{
			if (!loaded.TryGetValue(path, out Texture2D t))
				loaded[path] = t = new Texture2D { name = path };
			return t;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Print(message == null ? "Null" : message.ToString());
		}

		public static void LogError(object message)
		{
			Host.Print("error: " + message);
		}
	}

	public static class GUI
	{
		/// <summary>True when this frame's click falls in the rect (y counted from the top of the screen).</summary>
		public static bool Button(Rect position, string text)
		{
			return Host.click.HasValue && position.Contains(new Vector2(Host.click.Value.x, Screen.height - Host.click.Value.y));
		}
	}
}
