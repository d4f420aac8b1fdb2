// Stand-in for the Unity player, not Unity: the objects of the current scene, the table of scenes
// that the host fills, one frame as Unity runs it, the pointer and the picking of a collider.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Moteur {
		/// <summary>
		/// Scene name to the host's builder, as the build settings of the editor hold them.
		/// </summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string scene;
		public static bool quitte;
		public static KeyCode? touche;
		public static readonly List<GameObject> objets = new List<GameObject>();
		internal static readonly List<Object> aDetruire = new List<Object>();
		internal static string niveauDemande;
		internal static int images;

		static GameObject pointe, survole;
		static bool clicObjet;
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methodes = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>
		/// Clears the scene, whose objects then compare equal to null, and runs its builder.
		/// </summary>
		public static void Charger(string nom) {
			foreach (GameObject objet in objets)
				Detruire(objet);
			objets.Clear();
			contacts.Clear();
			pointe = survole = null;
			scene = nom;
			scenes[nom]();
		}

		/// <summary>
		/// Takes a template out of the scene: it gets no Start or Update, and is neither found nor
		/// picked; only its clones are in the scene.
		/// </summary>
		public static GameObject Prefab(GameObject modele) {
			objets.Remove(modele);
			return modele;
		}

		/// <summary>
		/// The pointer moves onto this object, or off every object with null, on the next frame.
		/// </summary>
		public static void Survoler(GameObject objet) {
			pointe = objet;
		}

		public static void Cliquer(GameObject objet) {
			pointe = objet;
			clicObjet = true;
		}

		/// <summary>
		/// A click at this screen point for the GUI of the next frame.
		/// </summary>
		public static void Bouton(float x, float y) {
			GUI.clicX = x;
			GUI.clicY = y;
		}

		/// <summary>
		/// The object whose collider holds this point of the x-y plane, the nearest to the camera
		/// that looks along z.
		/// </summary>
		public static GameObject Sous(float x, float y) {
			return Colliders()
				.Where(c => Math.Abs(c.transform.position.x - x) <= c.size.x / 2 && Math.Abs(c.transform.position.y - y) <= c.size.y / 2)
				.OrderBy(c => c.transform.position.z)
				.Select(c => c.gameObject).FirstOrDefault();
		}

		/// <summary>
		/// One frame; true when it ended by loading a scene.
		/// </summary>
		public static bool Avancer() {
			List<MonoBehaviour> scripts = objets.SelectMany(o => o.composants.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts)
				if (!script.demarre) {
					script.demarre = true;
					Appeler(script, "Start");
				}

			if (pointe != survole) {
				if (survole) survole.Envoyer("OnMouseExit");
				survole = pointe;
				if (survole) survole.Envoyer("OnMouseEnter");
			}
			if (clicObjet && survole) {
				survole.Envoyer("OnMouseDown");
				survole.Envoyer("OnMouseUp");
			}
			clicObjet = false;

			foreach (MonoBehaviour script in scripts)
				if (script.enabled) Appeler(script, "Update");
			GUI.dessins.Clear();
			foreach (MonoBehaviour script in scripts)
				if (script.enabled) Appeler(script, "OnGUI");
			GUI.clicX = GUI.clicY = null;

			Contacts();
			foreach (Object objet in aDetruire) {
				Detruire(objet);
				objets.Remove(objet as GameObject);
			}
			aDetruire.Clear();

			images++;
			string niveau = niveauDemande;
			niveauDemande = null;
			if (niveau == null)
				return false;
			if (!scenes.ContainsKey(niveau)) {
				Debug.Log("Le niveau \"" + niveau + "\" n'existe pas : la scène reste " + scene);
				return false;
			}
			Charger(niveau);
			return true;
		}

		static void Detruire(Object objet) {
			objet.detruit = true;
			if (objet is GameObject go)
				foreach (Component composant in go.composants)
					composant.detruit = true;
		}

		static IEnumerable<Collider> Colliders() {
			return objets.SelectMany(o => o.composants.OfType<Collider>());
		}

		/// <summary>
		/// Boxes that touch or overlap: OnCollisionEnter and OnCollisionExit to both, or
		/// OnTriggerEnter when one of them is a trigger.
		/// </summary>
		static void Contacts() {
			List<Collider> boites = Colliders().ToList();
			HashSet<(Collider, Collider)> nouveaux = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boites.Count; i++) {
				for (int j = i + 1; j < boites.Count; j++) {
					Collider a = boites[i], b = boites[j];
					if (!Touchent(a, b)) continue;
					nouveaux.Add((a, b));
					if (contacts.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger) {
						a.gameObject.Envoyer("OnTriggerEnter", b);
						b.gameObject.Envoyer("OnTriggerEnter", a);
					}
					else {
						a.gameObject.Envoyer("OnCollisionEnter", new Collision { collider = b });
						b.gameObject.Envoyer("OnCollisionEnter", new Collision { collider = a });
					}
				}
			}
			foreach ((Collider a, Collider b) in contacts)
				if (!nouveaux.Contains((a, b)) && a && b && !a.isTrigger && !b.isTrigger) {
					a.gameObject.Envoyer("OnCollisionExit", new Collision { collider = b });
					b.gameObject.Envoyer("OnCollisionExit", new Collision { collider = a });
				}
			contacts = nouveaux;
		}

		static bool Touchent(Collider a, Collider b) {
			Vector3 pa = a.transform.position, pb = b.transform.position;
			return Math.Abs(pa.x - pb.x) <= (a.size.x + b.size.x) / 2
				&& Math.Abs(pa.y - pb.y) <= (a.size.y + b.size.y) / 2
				&& Math.Abs(pa.z - pb.z) <= (a.size.z + b.size.z) / 2;
		}

		internal static void Appeler(MonoBehaviour script, string nom, params object[] arguments) {
			(Type, string) cle = (script.GetType(), nom);
			if (!methodes.TryGetValue(cle, out MethodInfo methode))
				methodes[cle] = methode = cle.Item1.GetMethod(nom, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (methode != null)
				methode.Invoke(script, BindingFlags.DoNotWrapExceptions, null, methode.GetParameters().Length == 0 ? null : arguments, null);
		}
	}
}
