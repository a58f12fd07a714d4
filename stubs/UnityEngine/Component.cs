// The engine's stand-in (stubs/UnityEngine), not the engine: only what src/ calls, written from those calls.
using System;
using System.Collections;

namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
		public Collider collider { get { return (Collider)GetComponent(typeof(Collider)); } }
		public GUIText guiText { get { return (GUIText)GetComponent(typeof(GUIText)); } }

		public Component GetComponent (Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent (string type) { return gameObject.GetComponent(type); }
		public void SendMessage (string methodName) { gameObject.SendMessage(methodName); }

		internal virtual Component CloneTo (GameObject owner) {
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine) {
			Coroutine c = new Coroutine(this, routine);
			if (c.Step())
				Host.coroutines.Add(c);
			return c;
		}

		public Coroutine StartCoroutine_Auto (IEnumerator routine) { return StartCoroutine(routine); }

		public void Invoke (string methodName, float time) {
			Host.invokes.Add(new Host.Invocation { owner = this, method = methodName, at = Time.now + time });
		}

		/// <summary>
		/// Writes to standard output, whereas Unity's print goes to its log through Debug.Log.
		/// </summary>
		public static void print (object message) { Console.WriteLine(message); }

		internal override Component CloneTo (GameObject owner) {
			MonoBehaviour copy = (MonoBehaviour)base.CloneTo(owner);
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	// A running coroutine: resumes a frame after `yield return null`, or once its WaitForSeconds have passed.
	public class Coroutine {
		internal MonoBehaviour owner;
		private IEnumerator routine;
		private double wakeAt;
		private int wakeFrame;

		internal Coroutine (MonoBehaviour owner, IEnumerator routine) {
			this.owner = owner;
			this.routine = routine;
		}

		internal bool Due { get { return Host.frame >= wakeFrame && Time.now >= wakeAt - 1e-6; } }

		// Runs to the next yield; false once the routine has ended (or thrown, which is printed).
		internal bool Step () {
			try {
				if (!routine.MoveNext())
					return false;
			} catch (Exception e) {
				Host.Report(owner, e);
				return false;
			}
			// Any yielded value other than WaitForSeconds, a yielded Coroutine included, resumes a
			// frame later here; Unity instead waits for a yielded Coroutine to finish.
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			wakeFrame = Host.frame + 1;
			wakeAt = Time.now + (wait == null ? 0 : wait.seconds);
			return true;
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
