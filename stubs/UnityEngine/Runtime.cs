// Stand-ins for Unity's runtime services (not the real engine): input, settings, time, levels, and the
// frame loop (Engine) that the host drives in place of the Unity player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began, Ended }
	public enum KeyCode { Escape }
	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	// A desktop player: the mouse, which the host moves and presses; no touches, no keys.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static string buttonDown, buttonUp;
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static bool GetButtonDown(string buttonName) { return buttonDown == buttonName; }
		public static bool GetButtonUp(string buttonName) { return buttonUp == buttonName; }
		public static bool GetKeyUp(KeyCode key) { return false; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) { int v; return values.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName;
		public static void LoadLevel(int index) { Engine.pending = "" + index; }
		public static void LoadLevel(string name) { Engine.pending = name; }
		public static void OpenURL(string url) { Debug.Log("open " + url); }
		public static void Quit() { Engine.quit = true; }
	}

	// Not Unity's: the frame loop of the stand-in, driven by the host.
	public static class Engine
	{
		public static List<GameObject> level = new List<GameObject>();
		public static Action<string> layout;
		public static bool quit;
		internal static string pending;
		static List<KeyValuePair<IEnumerator, float>> routines = new List<KeyValuePair<IEnumerator, float>>();

		public static IEnumerable<GameObject> Everything() { return level.SelectMany(g => g.Tree()); }

		// Runs a coroutine to its next yield; it waits there for its WaitForSeconds, or else for the next frame.
		internal static void Step(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add(new KeyValuePair<IEnumerator, float>(routine, routine.Current is WaitForSeconds ? ((WaitForSeconds)routine.Current).seconds : 0));
		}

		// One frame of `seconds`, scaled by Time.timeScale: Start, Update, coroutines, clips, then a level load.
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			List<MonoBehaviour> scripts = Everything().Where(g => g.active).SelectMany(g => g.scripts).ToList();
			foreach (MonoBehaviour script in scripts) script.Begin();
			foreach (MonoBehaviour script in scripts) if (script.gameObject.active) script.Call("Update", null);
			List<KeyValuePair<IEnumerator, float>> waiting = routines;
			routines = new List<KeyValuePair<IEnumerator, float>>();
			foreach (KeyValuePair<IEnumerator, float> r in waiting)
			{
				if (r.Value - Time.deltaTime <= 0) Step(r.Key);
				else routines.Add(new KeyValuePair<IEnumerator, float>(r.Key, r.Value - Time.deltaTime));
			}
			foreach (GameObject go in Everything().Where(g => g.active && g.animation != null)) go.animation.Advance(Time.deltaTime);
			if (pending != null) Load(pending);
		}

		// The level is replaced: its objects and their coroutines are gone.
		public static void Load(string name)
		{
			pending = null;
			level.Clear();
			routines.Clear();
			layout(name);
		}
	}
}
