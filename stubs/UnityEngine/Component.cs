// Stand-in for Unity's components, not Unity: Component, Behaviour, MonoBehaviour, Transform,
// Collider (an axis-aligned box), Collision, GUIText and Halo.
namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public GUIText guiText {
			get { return (GUIText) gameObject.GetComponent(typeof(GUIText)); }
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool demarre;
	}

	public class Transform : Component {
		public Vector3 position { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Quaternion rotation { get; set; } = Quaternion.identity;

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate(Vector3 translation) {
			position = position + rotation * translation;
		}

		public void Rotate(Vector3 eulerAngles) {
			rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public void Rotate(Vector3 axis, float angle) {
			rotation = rotation * Quaternion.AngleAxis(angle, axis);
		}
	}

	/// <summary>
	/// A box of this size around the object's position, whatever its rotation.
	/// </summary>
	public class Collider : Component {
		public Vector3 size { get; set; } = new Vector3(1, 1, 1);
		public bool isTrigger { get; set; }
	}

	public class Collision {
		public Collider collider { get; internal set; }
	}

	public class GUIText : Behaviour {
		public string text { get; set; }
		public Material material { get; set; } = new Material();
	}

	/// <summary>
	/// The glow: only its enabled state, nothing is drawn.
	/// </summary>
	public class Halo : Behaviour {
	}
}
