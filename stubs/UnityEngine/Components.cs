// The engine's stand-in (stubs/UnityEngine), not the engine: only what src/ calls, written from those calls.
// No physics, no sound output, no animation playback: these parts hold and record what is asked of them.
using System.Collections.Generic;

namespace UnityEngine {
	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool useGravity = true;
	}

	public class PhysicMaterial : Object {
		public float bounciness;
	}

	public class Collider : Component {
		private PhysicMaterial ownMaterial;
		public PhysicMaterial material {
			get { return ownMaterial ?? (ownMaterial = new PhysicMaterial()); }
			set { ownMaterial = value; }
		}
	}

	public class CharacterController : Collider {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public float volume = 1f;
		// Host side: the clips played, in order.
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot (AudioClip clip) { played.Add(clip); }

		internal override Component CloneTo (GameObject owner) {
			AudioSource copy = (AudioSource)base.CloneTo(owner);
			copy.played = new List<AudioClip>();
			return copy;
		}
	}

	public class Animation : Behaviour {
		// Host side: what was asked, in order, as "PlayQueued aim", "CrossFade clap", "Stop".
		public List<string> asked = new List<string>();

		public void PlayQueued (string animation) { asked.Add("PlayQueued " + animation); }
		public void CrossFade (string animation) { asked.Add("CrossFade " + animation); }
		public void Stop () { asked.Add("Stop"); }

		internal override Component CloneTo (GameObject owner) {
			Animation copy = (Animation)base.CloneTo(owner);
			copy.asked = new List<string>();
			return copy;
		}
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public class Camera : Behaviour {
		private static Camera current;

		public static Camera main {
			get {
				if (!current)
					current = new GameObject("Main Camera").AddComponent<Camera>();
				return current;
			}
		}

		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray(transform.position + new Vector3(position.x, position.y, 0), transform.forward);
		}
	}
}
