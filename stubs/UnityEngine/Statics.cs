// Stand-in for the Unity engine (UnityEngine): time, input, screen, application, log, PlayerPrefs and
// scene loading, with only the members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public static class Time {
		public static float timeScale = 1;
		// One frame is 1/60 s of real time, scaled as the frame starts.
		public static float deltaTime { get { return Engine.deltaTime; } }
		public static float fixedDeltaTime { get { return 0.02f; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape = 27, Space = 32 }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public static class Input {
		public static Touch[] touches { get { return Engine.touches; } }
		public static Vector3 mousePosition { get { return Engine.mouse; } }
		public static bool GetMouseButtonDown (int button) { return button == 0 && Engine.mouseDown; }
		public static bool GetKeyDown (KeyCode key) { return Engine.key == key; }
	}

	public static class Screen {
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Application {
		public static void LoadLevel (string name) { Engine.Load (name); }
		// Reported, never fetched.
		public static void OpenURL (string url) { Engine.Report ("url " + url); }
		public static void Quit () { Engine.Report ("quit"); Engine.quit = true; }
	}

	public static class Debug {
		public static void LogError (object message) { Console.Error.WriteLine (message); }
	}

	// Kept in a file, one "key=value" a line: PLAYERPREFS_FILE names it, PlayerPrefs.txt in the current
	// folder by default.
	public static class PlayerPrefs {
		static string file { get { return Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; } }
		static Dictionary<string, string> Read () {
			var prefs = new Dictionary<string, string> ();
			if (File.Exists (file))
				foreach (var line in File.ReadAllLines (file)) {
					int i = line.IndexOf ('=');
					if (i > 0) prefs[line.Substring (0, i)] = line.Substring (i + 1);
				}
			return prefs;
		}
		public static int GetInt (string key) { return Read ().TryGetValue (key, out var v) && int.TryParse (v, out var n) ? n : 0; }
		public static void SetInt (string key, int value) {
			var prefs = Read ();
			prefs[key] = value.ToString ();
			File.WriteAllLines (file, System.Linq.Enumerable.Select (prefs, p => p.Key + "=" + p.Value));
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene (string name) { Engine.Load (name); }
	}
}
