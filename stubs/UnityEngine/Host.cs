// The engine's stand-in (stubs/UnityEngine), not the engine. Host side: the engine's part that the example
// and the tests play - the player loop, the reset, the host's input, the hierarchy and the recorded screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		// One element an OnGUI pass drew: its kind, text, visible rect on screen and background colour.
		public class Element {
			public string kind, text;
			public Rect rect;
			public Color color;
		}

		internal class Invocation {
			internal MonoBehaviour owner;
			internal string method;
			internal double at;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<Element> screen = new List<Element>();
		internal static Vector3? click;
		internal static int frame;

		// What the last OnGUI pass drew.
		public static List<Element> Drawn { get { return screen; } }
		// What the scripts threw since the reset, as the engine's console shows it.
		public static readonly List<string> Errors = new List<string>();
		// What a transform holds, as the scene's hierarchy shows it.
		public static Transform[] Children (Transform parent) { return parent.children.ToArray(); }

		// Clears objects, time, input, the screen, errors and Application's state. The game's own statics stay.
		public static void Reset () {
			objects.Clear();
			coroutines.Clear();
			invokes.Clear();
			screen.Clear();
			Errors.Clear();
			GUI.Reset();
			Input.down.Clear();
			Input.up.Clear();
			Input.axes.Clear();
			Input.touches.Clear();
			Input.mousePosition = Vector3.zero;
			click = null;
			frame = 0;
			Time.now = 0;
			Time.deltaTime = 0;
			UnityEngine.Screen.width = 960;
			UnityEngine.Screen.height = 640;
			Application.loadedLevel = -1;
			Application.loadedLevelName = null;
			Application.isLoadingLevel = false;
			Application.hasQuit = false;
			Application.openedURL = null;
		}

		// Input for the next frame only.
		public static void ButtonDown (string name) { Input.down.Add(name); }
		public static void ButtonUp (string name) { Input.up.Add(name); }
		public static void Touch (TouchPhase phase) { Input.touches.Add(new Touch { phase = phase }); }
		public static void Click (float x, float y) { click = new Vector3(x, y, 0); }
		// Clicks the middle of what the last pass drew with this text.
		public static void Click (string text) {
			Element shown = screen.Find(d => d.text == text);
			Click(shown.rect.x + shown.rect.width / 2, shown.rect.y + shown.rect.height / 2);
		}
		// Holds until changed.
		public static void Axis (string name, float value) { Input.axes[name] = value; }

		// Runs frames of `step` seconds for about `seconds` of frame time.
		public static void Run (float seconds, float step = 0.02f) {
			for (int i = (int)Math.Round(seconds / step); i > 0; i--)
				Frame(step);
		}

		// One frame: Awake and Start where due, Update, coroutines and Invokes whose time has come, OnGUI.
		public static void Frame (float step = 0.02f) {
			frame++;
			Time.deltaTime = step;
			Time.now += step;
			foreach (MonoBehaviour b in Behaviours())
				Awake(b);
			foreach (MonoBehaviour b in Behaviours())
				if (Runs(b) && !b.started) {
					b.started = true;
					Call(b, "Start");
				}
			foreach (MonoBehaviour b in Behaviours())
				if (Runs(b) && b.started)
					Call(b, "Update");
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.owner.gameObject)
					coroutines.Remove(c);
				else if (c.Due && !c.Step())
					coroutines.Remove(c);
			foreach (Invocation call in invokes.ToArray())
				if (!call.owner)
					invokes.Remove(call);
				else if (Time.now >= call.at - 1e-6) {
					invokes.Remove(call);
					Call(call.owner, call.method);
				}
			screen.Clear();
			foreach (MonoBehaviour b in Behaviours())
				if (Runs(b) && b.started)
					Call(b, "OnGUI");
			Application.isLoadingLevel = false;
			Input.down.Clear();
			Input.up.Clear();
			Input.touches.Clear();
			click = null;
		}

		// The behaviours of the objects in play and active.
		internal static List<MonoBehaviour> Behaviours () {
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour)
							found.Add((MonoBehaviour)c);
			return found;
		}

		private static bool Runs (MonoBehaviour b) {
			return b && b.enabled && b.gameObject.activeInHierarchy;
		}

		internal static void Awake (MonoBehaviour b) {
			if (b.awoken)
				return;
			b.awoken = true;
			Call(b, "Awake");
		}

		// Calls a callback where the script has it (as a coroutine where it is one); a throw is printed.
		internal static void Call (MonoBehaviour b, string name) {
			MethodInfo method = b.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
			if (method == null)
				return;
			try {
				IEnumerator routine = method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null) as IEnumerator;
				if (routine != null)
					b.StartCoroutine(routine);
			} catch (Exception e) {
				Report(b, e);
			}
		}

		internal static void Report (MonoBehaviour b, Exception e) {
			Errors.Add(b.GetType().Name + ": " + e.Message);
			Console.Error.WriteLine(b.GetType().Name + ": " + e);
		}
	}
}
