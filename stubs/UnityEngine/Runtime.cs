// Stand-in for Unity's engine: Time, Input, PlayerPrefs (kept in a text file), Random, Debug,
// Application, Resources, Screen, SystemInfo, Handheld and Social.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }

		internal static void BeginFrame(float frame)
		{
			frameCount++;
			deltaTime = frame * timeScale;
			time += deltaTime;
			realtimeSinceStartup += frame;
		}

		internal static void Reset() { timeScale = 1f; deltaTime = 0; time = 0; }
	}

	/// <summary>
	/// Only three keys exist in this stub, unlike Unity's KeyCode, which lists every key.
	/// </summary>
	public enum KeyCode { W, S, D }

	public static class Input
	{
		static bool down, up, nextDown, nextUp;
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), nextKeys = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get; private set; }

		/// <summary>The player's input for the next frame: the pointer moves to the point and presses or releases.</summary>
		public static void Press(Vector3 point) { mousePosition = point; nextDown = true; }
		public static void Release(Vector3 point) { mousePosition = point; nextUp = true; }
		public static void Key(KeyCode key) { nextKeys.Add(key); }

		internal static void BeginFrame()
		{
			down = nextDown; up = nextUp;
			nextDown = nextUp = false;
			keys.Clear();
			keys.UnionWith(nextKeys);
			nextKeys.Clear();
		}

		internal static void Reset() { down = up = nextDown = nextUp = false; keys.Clear(); nextKeys.Clear(); }

		/// <summary>
		/// Only button 0 is ever reported here, while Unity also reports the other mouse buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static string file;

		/// <summary>Where the prefs are kept: null keeps them in memory only. Loads the file if it exists.</summary>
		public static void Open(string path)
		{
			values.Clear();
			file = path;
			if (file == null || !File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file))
			{
				int tab = line.IndexOf('\t');
				if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
			}
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			string v;
			int i;
			return values.TryGetValue(key, out v) && int.TryParse(v, out i) ? i : defaultValue;
		}
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			string v;
			return values.TryGetValue(key, out v) ? v : defaultValue;
		}
		public static float GetFloat(string key, float defaultValue)
		{
			string v;
			float f;
			return values.TryGetValue(key, out v) && float.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f) ? f : defaultValue;
		}
		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		/// <summary>
		/// Line breaks become spaces, and every set rewrites the file in this stub. Unity keeps the
		/// text as given and writes to disk on Save or on quit.
		/// </summary>
		public static void SetString(string key, string value) { Set(key, value.Replace("\n", " ")); }

		static void Set(string key, string value) { values[key] = value; Save(); }

		public static void Save()
		{
			if (file == null) return;
			var lines = new List<string>();
			foreach (var pair in values) lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public static class Random
	{
		/// <summary>
		/// Seeded with 0, so every run repeats the same numbers unless seed is set. Unity seeds
		/// differently at each start.
		/// </summary>
		static System.Random random = new System.Random(0);
		static int seedValue;

		public static int seed { get { return seedValue; } set { seedValue = value; random = new System.Random(value); } }
		public static float value { get { return (float)random.NextDouble(); } }
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)(random.Next(0, (1 << 24) + 1) / (double)(1 << 24)) * (max - min); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static int targetFrameRate = -1;
		public static string lastURL;
		public static void LoadLevel(int level) { Engine.pendingLevel = level; }
		public static void OpenURL(string url) { lastURL = url; Console.WriteLine("OpenURL " + url); }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> registry = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The player registers prefabs and placeholder art under their Resources paths.</summary>
		public static void Register(string path, Object obj) { registry[path] = obj; }

		public static Object Load(string path)
		{
			Object o;
			return registry.TryGetValue(path, out o) ? o : null;
		}

		public static Object Load(string path, Type type)
		{
			Object o = Load(path);
			return o != null && type.IsInstanceOfType(o) ? o : null;
		}

	}

	public static class Screen
	{
		public static int width = 960;
		public static int height = 640;
	}

	public enum DeviceType { Unknown, Handheld, Console, Desktop }

	public static class SystemInfo
	{
		public static DeviceType deviceType = DeviceType.Desktop;
	}

	public static class Handheld
	{
		/// <summary>
		/// Does nothing here, unlike Unity, which vibrates the device.
		/// </summary>
		public static void Vibrate() { }
	}

	/// <summary>Leaderboards: a plain stand-in that keeps the reported scores.</summary>
	public static class Social
	{
		public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		public static int leaderboardShown;

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			long best;
			if (!scores.TryGetValue(board, out best) || score > best) scores[board] = score;
			// The callback always gets true here.
			if (callback != null) callback(true);
		}

		public static void ShowLeaderboardUI() { leaderboardShown++; Console.WriteLine("Leaderboard shown"); }
	}
}
