// The engine's stand-in (stubs/UnityEngine), not the engine: only what src/ calls, written from those calls.
// No scene files: a level asked for is recorded, and the scene's objects stay.

namespace UnityEngine {
	public static class Application {
		// The level last asked for (-1 until one is); the host may set the current scene's name.
		public static int loadedLevel = -1;
		public static string loadedLevelName;
		// Host side: whether Quit was called, and the address OpenURL was given.
		public static bool hasQuit;
		public static string openedURL;

		// True from a LoadLevel until the frame ends.
		public static bool isLoadingLevel { get; internal set; }

		public static void LoadLevel (int index) {
			loadedLevel = index;
			isLoadingLevel = true;
		}

		public static void LoadLevel (string name) {
			loadedLevelName = name;
			isLoadingLevel = true;
		}

		// Records the quit and sends OnApplicationQuit to the live behaviours, as a coroutine where it is one.
		public static void Quit () {
			hasQuit = true;
			foreach (MonoBehaviour b in Host.Behaviours())
				Host.Call(b, "OnApplicationQuit");
		}

		public static void OpenURL (string url) { openedURL = url; }
	}
}
