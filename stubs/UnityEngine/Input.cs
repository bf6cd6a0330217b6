// Stand-in for the Unity engine's services: input (set by the host each frame), screen, time,
// scene loading, saved preferences, resources and the log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static Vector3 mouse;
		internal static bool held, down, up;
		internal static KeyCode[] keys = new KeyCode[0];
		internal static Touch[] touchList = new Touch[0];

		public static bool multiTouchEnabled;
		public static Vector3 mousePosition => mouse;
		public static int touchCount => touchList.Length;
		public static Touch[] touches => touchList;

		public static bool GetMouseButton(int button) => held;
		public static bool GetMouseButtonDown(int button) => down;
		public static bool GetMouseButtonUp(int button) => up;
		public static bool GetKey(KeyCode key) => keys.Contains(key);
		public static Touch GetTouch(int index) => touchList[index];

		/// <summary>"Horizontal" is 1 with the right arrow held, -1 with the left one.</summary>
		public static float GetAxis(string axisName) =>
			axisName != "Horizontal" ? 0 : (GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) ? 1 : 0);
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 800;
	}

	public static class Time
	{
		public static float timeScale = 1;
		internal static float time;

		/// <summary>Each frame, and each physics step with it, lasts 0.02 s of game time.</summary>
		public static float deltaTime => 0.02f * timeScale;
	}

	public static class Application
	{
		public static string loadedLevelName => Engine.scene;
		public static bool isEditor => false;

		/// <summary>The scene changes once the current frame is over.</summary>
		public static void LoadLevel(string name) => Engine.pending = name;
	}

	/// <summary>Saved in PlayerPrefs.txt in the working folder, one key a line.</summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static int GetInt(string key) => prefs.TryGetValue(key, out var value) && value is int i ? i : 0;
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);

		static void Set(string key, object value)
		{
			prefs[key] = value;
			File.WriteAllLines(file, Lines());
		}

		internal static IEnumerable<string> Lines() => prefs.Select(p => $"{p.Key}\t{(p.Value is int ? "int" : "string")}\t{p.Value}");

		internal static void Load()
		{
			prefs.Clear();
			if (!File.Exists(file)) return;
			foreach (var parts in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(p => p.Length == 3))
				prefs[parts[0]] = parts[1] == "int" ? int.Parse(parts[2]) : parts[2];
		}
	}

	public static class Resources
	{
		/// <summary>A texture named after the PNG file under Resources/ beside the program, else null.</summary>
		public static Object Load(string path) =>
			File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D { name = Path.GetFileName(path) } : null;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
