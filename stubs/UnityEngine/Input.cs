// The engine's stand-in (stubs/UnityEngine), not the engine: only what src/ calls, written from those calls.
// What these read is set by the host (Host.ButtonDown, Host.ButtonUp, Host.Touch, Host.Axis) for one frame.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Input {
		internal static HashSet<string> down = new HashSet<string>(), up = new HashSet<string>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static List<Touch> touches = new List<Touch>();

		public static Vector3 mousePosition { get; internal set; }
		public static int touchCount { get { return touches.Count; } }

		public static bool GetButtonDown (string buttonName) { return down.Contains(buttonName); }
		public static bool GetButtonUp (string buttonName) { return up.Contains(buttonName); }

		public static float GetAxis (string axisName) {
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0f;
		}

		// Throws when there is no such touch.
		public static Touch GetTouch (int index) { return touches[index]; }
	}

	public static class Time {
		internal static double now;
		public static float deltaTime { get; internal set; }
		public static float timeScale { get { return 1f; } }
	}

	public static class Screen {
		// Host side: the host may set the screen's size.
		public static int width = 960, height = 640;
	}
}
