// Stand-in for Unity's GameObject, not Unity: components, lookups by type and by type name, Find
// in the current scene, and messages sent by name to the object's scripts.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class GameObject : Object {
		internal List<Component> composants = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Moteur.objets.Add(this);
		}

		public Transform transform {
			get { return (Transform) GetComponent(typeof(Transform)); }
		}

		public T AddComponent<T>() where T : Component, new() {
			T composant = new T();
			composant.gameObject = this;
			composants.Add(composant);
			return composant;
		}

		public Component GetComponent(Type type) {
			return composants.Find(type.IsInstanceOfType);
		}

		public Component GetComponent(string type) {
			return composants.Find(c => c.GetType().Name == type);
		}

		public static GameObject Find(string name) {
			return Moteur.objets.Find(o => o.name == name);
		}

		public void SendMessage(string methodName, object value) {
			Envoyer(methodName, value);
		}

		/// <summary>
		/// Calls the method of that name, private or public, on each script of the object.
		/// </summary>
		internal void Envoyer(string methode, params object[] arguments) {
			foreach (Component composant in composants.ToArray())
				if (composant is MonoBehaviour script)
					Moteur.Appeler(script, methode, arguments);
		}
	}
}
