// Engine stand-in: the device side of the engine (time, screen, camera, touches, GUI buttons, the
// application, saved preferences). The host sets touches, clicks and the screen size.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		public static float time { get { return (float)Engine.now; } }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen
	{
		public static int width = 640, height = 960;
		public static int sleepTimeout;
	}

	/// <summary>An orthographic camera looking along +z.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public static Camera main { get { return GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>(); } }
		/// <summary>
		/// Ignores the camera's rotation and viewport rect and assumes an orthographic view, unlike
		/// Unity, which applies the camera's full transform.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float half = orthographicSize, aspect = (float)Screen.width / Screen.height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width - 0.5f) * 2 * half * aspect, c.y + (p.y / Screen.height - 0.5f) * 2 * half, c.z + p.z);
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		/// <summary>Set by the host: the touches of the frames to come.</summary>
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public static class GUI
	{
		/// <summary>Set by the host: where the user clicks in the next frame, from the top left.</summary>
		public static Vector2? click;
		/// <summary>
		/// Draws nothing and is true whenever the host's click falls inside, unlike Unity, which
		/// renders a button and reports a click only on release.
		/// </summary>
		public static bool Button(Rect position, string text) { return click.HasValue && position.Contains(click.Value); }
	}

	public enum SystemLanguage { English, Japanese, Korean, Chinese }

	public class AsyncOperation
	{
		internal string level;
		int ticks;
		public int priority;
		public bool allowSceneActivation = true;
		public bool isDone;
		public float progress { get { return isDone ? 1 : Math.Min(9, ticks) / 10f; } }
		internal void Tick()
		{
			ticks++;
			if (!isDone && ticks >= 9 && allowSceneActivation) { isDone = true; Application.Switch(level); }
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		/// <summary>Every address opened, in order.</summary>
		public static readonly List<string> openedURLs = new List<string>();
		static readonly List<AsyncOperation> loads = new List<AsyncOperation>();

		/// <summary>
		/// Read from the LANG variable, unlike Unity, which asks the operating system.
		/// </summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
				return lang.StartsWith("ja") ? SystemLanguage.Japanese : lang.StartsWith("ko") ? SystemLanguage.Korean
					: lang.StartsWith("zh") ? SystemLanguage.Chinese : SystemLanguage.English;
			}
		}
		/// <summary>
		/// Only records the address, unlike Unity, which opens it.
		/// </summary>
		public static void OpenURL(string url) { openedURLs.Add(url); Console.WriteLine("OpenURL " + url); }
		public static void LoadLevel(string name) { Switch(name); }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			var op = new AsyncOperation { level = name };
			loads.Add(op);
			return op;
		}
		internal static void Switch(string name) { loadedLevelName = name; Console.WriteLine("LoadLevel " + name); }
		internal static void Tick() { foreach (AsyncOperation op in loads.ToList()) op.Tick(); loads.RemoveAll(op => op.isDone); }
		internal static void Reset() { loadedLevelName = ""; openedURLs.Clear(); loads.Clear(); }
	}

	public static class Debug
	{
		/// <summary>Set by the host: whether the program runs as a debug build.</summary>
		public static bool isDebugBuild;
	}

	public static class WWW
	{
		public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
	}

	/// <summary>Saved values, kept in a file beside the program so that they last from one run to the next.</summary>
	public static class PlayerPrefs
	{
		public static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, string> store;

		static Dictionary<string, string> Store
		{
			get
			{
				if (store == null)
				{
					store = new Dictionary<string, string>();
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file)) { string[] kv = line.Split('\t'); store[kv[0]] = kv[1]; }
				}
				return store;
			}
		}
		static void Save() { File.WriteAllLines(file, Store.Select(kv => kv.Key + "\t" + kv.Value)); }

		public static int GetInt(string key, int defaultValue = 0) { return Store.TryGetValue(key, out string v) ? int.Parse(v) : defaultValue; }
		/// <summary>
		/// Writes the file on every set, unlike Unity, which saves on quit or Save.
		/// </summary>
		public static void SetInt(string key, int value) { Store[key] = value.ToString(); Save(); }
		public static float GetFloat(string key, float defaultValue = 0)
		{
			return Store.TryGetValue(key, out string v) ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : defaultValue;
		}
		internal static void Clear() { store = new Dictionary<string, string>(); File.Delete(file); }
	}
}
