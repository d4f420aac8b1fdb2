// Stand-in for Unity's Object, not Unity: a name, the null test that a destroyed object fails,
// Instantiate, Destroy at the end of the frame and FindObjectOfType in the scene of the Moteur.
using System;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }
		internal bool detruit;

		static bool Vivant(Object o) {
			return !ReferenceEquals(o, null) && !o.detruit;
		}

		public static bool operator ==(Object a, Object b) {
			if (!Vivant(a) || !Vivant(b))
				return !Vivant(a) && !Vivant(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public static implicit operator bool(Object o) {
			return Vivant(o);
		}

		public override bool Equals(object o) {
			return ReferenceEquals(this, o);
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}

		/// <summary>
		/// The clone gets a copy of each component with its field values, and joins the current
		/// scene; its scripts start on the next frame.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject modele = (GameObject) original;
			GameObject copie = new GameObject(modele.name + "(Clone)");
			copie.composants.Clear();
			foreach (Component composant in modele.composants) {
				Component c = (Component) composant.MemberwiseClone();
				c.gameObject = copie;
				if (c is MonoBehaviour script)
					script.demarre = false;
				copie.composants.Add(c);
			}
			copie.transform.position = position;
			copie.transform.rotation = rotation;
			return copie;
		}

		public static void Destroy(Object obj) {
			Moteur.aDetruire.Add(obj);
		}

		public static Object FindObjectOfType(Type type) {
			foreach (GameObject objet in Moteur.objets) {
				Component c = objet.GetComponent(type);
				if (c) return c;
			}
			return null;
		}
	}

	/// <summary>
	/// Placeholder art: only a name, nothing is loaded or drawn.
	/// </summary>
	public class Font : Object {
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class Material : Object {
		public Color color { get; set; } = Color.white;
	}
}
