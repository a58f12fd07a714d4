// The engine's stand-in (stubs/UnityEngine), not the engine: only what src/ calls, written from those calls.
using System.Collections.Generic;

namespace UnityEngine {
	// Position and rotation are kept relative to the parent, so a child moves and turns with it.
	public class Transform : Component {
		internal List<Transform> children = new List<Transform>();
		private Vector3 localPosition = Vector3.zero;
		private Quaternion localRotation = Quaternion.identity;
		private Transform parentTransform;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		// Setting the parent keeps the world position and rotation.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformDirection (float x, float y, float z) { return rotation * new Vector3(x, y, z); }

		// Degrees, about the local axes.
		public void Rotate (Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
		public void Rotate (float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

		// Along the local axes.
		public void Translate (Vector3 translation) { position = position + rotation * translation; }
		public void Translate (float x, float y, float z) { Translate(new Vector3(x, y, z)); }
	}
}
