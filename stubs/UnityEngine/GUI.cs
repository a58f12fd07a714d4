// The engine's stand-in (stubs/UnityEngine), not the engine: only what src/ calls, written from those calls.
// Nothing is rendered: what an OnGUI pass draws is recorded in Host.Drawn, which is this stand-in's screen.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class GUISkin : Object {
	}

	public class GUIStyle {
	}

	public static class GUI {
		// Each open group: its origin on screen, and the part of the screen it lets show (its clip).
		private static Stack<Rect> origins = new Stack<Rect>(), clips = new Stack<Rect>();

		public static GUISkin skin { get; set; }
		public static Color backgroundColor { get; set; } = new Color(1, 1, 1, 1);

		internal static void Reset () {
			origins.Clear();
			clips.Clear();
			skin = null;
			backgroundColor = new Color(1, 1, 1, 1);
		}

		// True in the frame in which the host's click lies inside the button as it shows on screen.
		public static bool Button (Rect position, string text) {
			Host.Element shown = Draw("Button", position, text);
			Vector3? click = Host.click;
			return shown != null && click.HasValue
				&& click.Value.x >= shown.rect.x && click.Value.x < shown.rect.x + shown.rect.width
				&& click.Value.y >= shown.rect.y && click.Value.y < shown.rect.y + shown.rect.height;
		}

		public static void Label (Rect position, string text) { Draw("Label", position, text); }
		public static void Label (Rect position, string text, GUIStyle style) { Draw("Label", position, text); }
		public static void Box (Rect position, string text) { Draw("Box", position, text); }

		// What lies inside a group is placed from its corner and clipped to it.
		public static void BeginGroup (Rect position) {
			Rect onScreen = Place(position);
			origins.Push(onScreen);
			clips.Push(Clip(onScreen));
		}

		public static void EndGroup () {
			origins.Pop();
			clips.Pop();
		}

		private static Rect Place (Rect r) {
			return origins.Count == 0 ? r : new Rect(origins.Peek().x + r.x, origins.Peek().y + r.y, r.width, r.height);
		}

		private static Rect Clip (Rect r) {
			if (clips.Count == 0)
				return r;
			Rect c = clips.Peek();
			float left = Math.Max(r.x, c.x), top = Math.Max(r.y, c.y);
			float right = Math.Min(r.x + r.width, c.x + c.width), bottom = Math.Min(r.y + r.height, c.y + c.height);
			return new Rect(left, top, Math.Max(0, right - left), Math.Max(0, bottom - top));
		}

		// Records the visible part of an element; nothing when no part of it shows.
		private static Host.Element Draw (string kind, Rect position, string text) {
			Rect visible = Clip(Place(position));
			if (visible.width <= 0 || visible.height <= 0)
				return null;
			Host.Element shown = new Host.Element { kind = kind, text = text, rect = visible, color = backgroundColor };
			Host.screen.Add(shown);
			return shown;
		}
	}
}
