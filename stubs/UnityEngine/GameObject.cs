// The engine's stand-in (stubs/UnityEngine), not the engine: only what src/ calls, written from those calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		private Transform ownTransform;
		private bool isActive = true;

		// Host side: a new object is in play at once, as if its scene had loaded it.
		public GameObject (string name) {
			this.name = name;
			ownTransform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Transform transform { get { return ownTransform; } }
		public bool active { get { return isActive; } set { isActive = value; } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }

		// Active itself and under active parents.
		internal bool activeInHierarchy {
			get { return isActive && !destroyed && (ownTransform.parent == null || ownTransform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T> () where T : Component, new() {
			return (T)AddComponent(typeof(T));
		}

		// Host side: the same, for a type the host names at run time.
		public Component AddComponent (Type componentType) {
			Component part = (Component)Activator.CreateInstance(componentType);
			part.gameObject = this;
			components.Add(part);
			return part;
		}

		public Component GetComponent (Type type) {
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public Component GetComponent (string type) {
			foreach (Component c in components)
				if (c.GetType().Name == type)
					return c;
			return null;
		}

		// Calls the public method of that name on every part of this object that has it.
		public void SendMessage (string methodName) {
			foreach (Component c in components.ToArray()) {
				MethodInfo method = c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
				if (method != null)
					method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}
}
