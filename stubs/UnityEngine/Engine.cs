// Stand-in for the Unity engine (UnityEngine): time, input, the application and its levels, the
// screen, quality settings, saved preferences, resources, the log, random numbers, cameras and the
// attributes the scripts carry.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		private static float frameDelta;

		internal static void Reset()
		{
			deltaTime = time = frameDelta = 0;
			timeScale = 1;
			fixedDeltaTime = 0.02f;
		}

		internal static void BeginFrame(float seconds)
		{
			frameDelta = seconds * timeScale;
			deltaTime = frameDelta;
			time += frameDelta;
		}
	}

	public static class Input
	{
		// Each held button or key with the frames it has left, and whether this is its first frame.
		private static readonly Dictionary<string, int> held = new Dictionary<string, int>();
		private static readonly Dictionary<string, int> queued = new Dictionary<string, int>();
		private static readonly HashSet<string> down = new HashSet<string>();
		private static Vector2 mouse;

		internal static void Reset()
		{
			held.Clear();
			queued.Clear();
			down.Clear();
			mouse = new Vector2(0, 0);
		}

		internal static void Hold(string name, int frames) { queued[name] = frames; }
		internal static void MoveTo(float x, float y) { mouse = new Vector2(x, y); }
		internal static Vector2 GuiMouse { get { return mouse; } }

		internal static void BeginFrame()
		{
			down.Clear();
			foreach (string k in new List<string>(held.Keys)) {
				held[k]--;
				if (held[k] <= 0)
					held.Remove(k);
			}
			foreach (KeyValuePair<string, int> q in queued) {
				if (!held.ContainsKey(q.Key))
					down.Add(q.Key);
				held[q.Key] = q.Value;
			}
			queued.Clear();
		}

		public static bool GetButton(string buttonName) { return held.ContainsKey(buttonName); }
		public static bool GetButtonDown(string buttonName) { return down.Contains(buttonName); }
		public static bool GetMouseButton(int button) { return held.ContainsKey("mouse " + button); }
		public static bool GetMouseButtonDown(int button) { return down.Contains("mouse " + button); }
		// From the bottom left, as the engine gives it.
		public static Vector3 mousePosition { get { return new Vector3(mouse.x, Screen.height - mouse.y, 0); } }
	}

	public class AsyncOperation : YieldInstruction
	{
		// While false, the level is loaded up to its activation and waits.
		public bool allowSceneActivation = true;
	}

	public static class Application
	{
		// Takes effect after the frame in which it is called.
		public static void LoadLevel(string name) { World.RequestLevel(name); }
		public static void LoadLevel(int index) { World.RequestLevel(index >= 0 && index < World.BuildLevels.Count ? World.BuildLevels[index] : "level " + index); }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation();
			World.RequestLevel(name, op);
			return op;
		}
		public static int loadedLevel { get { return World.BuildLevels.IndexOf(World.LoadedLevel); } }
		/// <summary>
		/// Here Quit saves changed preferences and sets World.QuitRequested for the host to stop
		/// on; in Unity it closes the player.
		/// </summary>
		public static void Quit()
		{
			PlayerPrefs.Flush();
			World.QuitRequested = true;
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static bool fullScreen;
		public static Resolution[] resolutions;

		internal static void Reset()
		{
			width = 1280;
			height = 720;
			fullScreen = false;
			resolutions = new Resolution[] { Make(800, 600), Make(1024, 768), Make(1280, 720), Make(1920, 1080) };
		}

		private static Resolution Make(int w, int h)
		{
			Resolution r = new Resolution();
			r.width = w;
			r.height = h;
			return r;
		}

		public static Resolution currentResolution { get { return Make(width, height); } }

		/// <summary>
		/// The new size applies at once here, so a read of Screen.width in the same frame already
		/// sees it; Unity switches resolution only after the current frame ends.
		/// </summary>
		public static void SetResolution(int w, int h, bool full)
		{
			width = w;
			height = h;
			fullScreen = full;
		}
	}

	public static class QualitySettings
	{
		public static string[] names = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
		private static int level;

		internal static void Reset()
		{
			level = names.Length - 1;
		}

		public static int GetQualityLevel() { return level; }
		// Clamped to the levels there are, as the engine does.
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = Mathf.Clamp(index, 0, names.Length - 1); }
		/// <summary>
		/// Both overloads ignore applyExpensiveChanges here, while Unity uses it to decide whether
		/// to apply costly settings such as anti-aliasing.
		/// </summary>
		public static void SetQualityLevel(int index) { SetQualityLevel(index, true); }
		public static void IncreaseLevel(bool applyExpensiveChanges) { SetQualityLevel(level + 1, applyExpensiveChanges); }
		public static void DecreaseLevel(bool applyExpensiveChanges) { SetQualityLevel(level - 1, applyExpensiveChanges); }
	}

	/// <summary>Saved preferences in one file that survives a restart; UNITY_PLAYERPREFS names the file.</summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values;
		private static string loadedFrom;

		public static string FilePath
		{
			get
			{
				string p = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS");
				return string.IsNullOrEmpty(p) ? Path.Combine(Path.GetTempPath(), "game-playerprefs.txt") : p;
			}
		}

		private static Dictionary<string, object> Values()
		{
			if (values != null && loadedFrom == FilePath)
				return values;
			values = new Dictionary<string, object>();
			loadedFrom = FilePath;
			if (File.Exists(loadedFrom))
				foreach (string line in File.ReadAllLines(loadedFrom)) {
					string[] parts = line.Split(new char[] { '\t' }, 3);
					if (parts.Length < 3)
						continue;
					string key = Uri.UnescapeDataString(parts[1]), raw = Uri.UnescapeDataString(parts[2]);
					if (parts[0] == "i")
						values[key] = int.Parse(raw, CultureInfo.InvariantCulture);
					else if (parts[0] == "f")
						values[key] = float.Parse(raw, CultureInfo.InvariantCulture);
					else
						values[key] = raw;
				}
			return values;
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> p in Values()) {
				string kind = p.Value is int ? "i" : (p.Value is float ? "f" : "s");
				string raw = p.Value is float ? ((float)p.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(p.Value, CultureInfo.InvariantCulture);
				lines.Add(kind + "\t" + Uri.EscapeDataString(p.Key) + "\t" + Uri.EscapeDataString(raw));
			}
			File.WriteAllLines(loadedFrom, lines);
			dirty = false;
		}

		private static bool dirty;

		private static void Set(string key, object value)
		{
			Values()[key] = value;
			dirty = true;
		}

		// Written at the end of each frame in which something changed.
		internal static void Flush()
		{
			if (dirty)
				Save();
		}

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return Values().TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue)
		{
			object v;
			return Values().TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
		}
		public static bool HasKey(string key) { return Values().ContainsKey(key); }

		/// <summary>Forgets what was read, so the next call reads the file again.</summary>
		public static void Reload()
		{
			values = null;
			dirty = false;
		}
	}

	public static class Resources
	{
		// No art or prefabs ship: a load gives what the host registered under that name, else a blank
		// placeholder of that name, outside the scene.
		public static Object Load(string path) { return Load(path, typeof(GameObject)); }
		public static Object Load(string path, Type type)
		{
			Object o = World.Resource(path);
			// An unknown path still returns a new object of that name here, where Unity's
			// Resources.Load returns null.
			if (type.IsInstanceOfType(o)) {
				return o;
			} else if (type == typeof(GameObject)) {
				o = World.MakePrefab(new GameObject(path));
			} else {
				o = (Object)Activator.CreateInstance(type);
				o.name = path;
			}
			return o;
		}
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
	}

	public static class Debug
	{
		public static void Log(object message) { World.Log.Add(Convert.ToString(message, CultureInfo.InvariantCulture)); }
		public static void LogError(object message)
		{
			Log("error: " + message);
			Console.Error.WriteLine("error: " + message);
		}
	}

	public static class Random
	{
		/// <summary>
		/// The generator is seeded with 0, so every run gives the same numbers until InitState is
		/// called; Unity seeds its generator differently on each run.
		/// </summary>
		private static System.Random rng = new System.Random(0);

		public static void InitState(int seed) { rng = new System.Random(seed); }

		// Ints exclude the maximum; floats include it. Bounds given the wrong way round swap.
		public static int Range(int min, int max) { return max == min ? min : rng.Next(Math.Min(min, max), Math.Max(min, max)); }
		public static float Range(float min, float max) { return min + (float)(rng.Next(0, 1 << 24) / (double)((1 << 24) - 1)) * (max - min); }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public bool orthographic;
		public float orthographicSize = 5;
		// The part of the screen it draws to, from 0 to 1.
		public Rect rect = new Rect(0, 0, 1, 1);

		// The enabled camera tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (GameObject g in GameObject.FindGameObjectsWithTag("MainCamera")) {
					Camera c = g.GetComponent<Camera>();
					if (c != null && c.enabled)
						return c;
				}
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float nx = position.x / Screen.width * 2 - 1, ny = position.y / Screen.height * 2 - 1;
			float aspect = (float)Screen.width / Screen.height;
			if (orthographic)
				return new Ray(transform.position + transform.right * (nx * orthographicSize * aspect) + transform.up * (ny * orthographicSize), transform.forward);
			float tan = (float)Math.Tan(fieldOfView * Math.PI / 360);
			Vector3 d = transform.forward + transform.right * (nx * tan * aspect) + transform.up * (ny * tan);
			return new Ray(transform.position, d);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// This class holds no members here, whereas Unity's SceneManager loads and queries scenes.
	/// </summary>
	public static class SceneManager
	{
	}
}
