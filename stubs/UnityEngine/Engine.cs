// Stand-ins for the Unity engine's services that the game's scripts call: time, prefs, log, input,
// immediate-mode buttons and the application. Log lines and opened links are printed.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {
		// Scaled by timeScale; frames at timeScale 0 hold time still.
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	// Kept in memory for the run; scene loads keep them, as on a device.
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) { return prefs.TryGetValue(key, out object v) ? (int)v : 0; }
		public static string GetString(string key, string defaultValue = "") { return prefs.TryGetValue(key, out object v) ? (string)v : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		public static bool GetKeyDown(KeyCode key) { return key == EngineHost.keyDown; }
	}

	public static class GUI {
		// True in the frame whose click falls inside the button.
		public static bool Button(Rect position, string text) {
			Vector2? c = EngineHost.click;
			return c.HasValue && c.Value.x >= position.x && c.Value.x < position.x + position.width
				&& c.Value.y >= position.y && c.Value.y < position.y + position.height;
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application {
		// The game has one scene, at index 0.
		public static int loadedLevel { get { return 0; } }
		// Set by the host, as the device's connection would be.
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static void LoadLevel(int index) { EngineHost.Load(index == 0 ? EngineHost.sceneName : index.ToString()); }
		public static void LoadLevel(string name) { EngineHost.Load(name); }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color { }

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenuAttribute : Attribute {
		public AddComponentMenuAttribute(string menuName) { }
	}
}
