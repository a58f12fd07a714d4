// The engine's stand-in (stubs/UnityEngine), not the engine: only what src/ calls, written from those calls.
using System;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		private string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed or missing object tests false, as in `if(!guiText)`.
		public static implicit operator bool (Object o) {
			return (object)o != null && !o.destroyed;
		}

		// Clones the original's GameObject with all its components, names it "X(Clone)", places it,
		// wakes its behaviours and returns the clone's part of the original's type.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.active = source.active;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (Component c in source.components)
				if (!(c is Transform))
					clone.components.Add(c.CloneTo(clone));
			foreach (Component c in clone.components.ToArray())
				if (c is MonoBehaviour)
					Host.Awake((MonoBehaviour)c);
			return original is GameObject ? clone : clone.GetComponent(original.GetType());
		}

		// Removes a GameObject, its children and their parts from play.
		public static void Destroy (Object obj) {
			if (!obj)
				return;
			GameObject go = (GameObject)obj;
			go.destroyed = true;
			Host.objects.Remove(go);
			foreach (Transform child in go.transform.children.ToArray())
				Destroy(child.gameObject);
			go.transform.parent = null;
			foreach (Component c in go.components)
				c.destroyed = true;
		}
	}
}
