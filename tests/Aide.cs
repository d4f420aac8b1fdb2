using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in engine holds one scene for the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the host's scenes, runs its commands, and reads or sets the battle's state.
/// </summary>
static class Aide {
	
	static readonly string[] types = { "Agilite", "Air", "Eau", "Feu", "Force", "Terre" };
	/// <summary>
	/// The battle of the last scene loaded, still readable once another scene has replaced it.
	/// </summary>
	static Object jeu;
	
	/// <summary>
	/// Loads the scene and runs its first frame; returns what that frame logged.
	/// </summary>
	public static string Scene (string nom) {
		Scenes.Inscrire();
		Moteur.quitte = false;
		Moteur.Charger(nom);
		jeu = Object.FindObjectOfType(typeof(Jeu));
		return Journal("attendre 0.02");
	}
	
	/// <summary>
	/// Runs the commands and returns what they logged.
	/// </summary>
	public static string Journal (params string[] commandes) {
		TextWriter console = System.Console.Out;
		StringWriter sortie = new StringWriter();
		System.Console.SetOut(sortie);
		try {
			foreach (string commande in commandes)
				Commandes.Executer(commande);
		}
		finally {
			System.Console.SetOut(console);
		}
		return sortie.ToString();
	}
	
	/// <summary>
	/// A board with no line and no move: no two equal gems side by side or two cells apart.
	/// </summary>
	static string TypeSansCoup (int i, int j) {
		return types[(2 * i + j) % 6];
	}
	
	/// <summary>
	/// Gives the battle's gems the board with no move, then the types listed as "ligne,colonne:type".
	/// </summary>
	public static void Placer (string cases = "") {
		Placer(Lire<GameObject[,]>("grille"), cases);
	}
	
	public static void Placer (GameObject[,] grille, string cases) {
		for (int i = 0; i < 8; i++)
			for (int j = 0; j < 8; j++)
				Gemme(grille[i, j]).typeCase = TypeSansCoup(i, j);
		foreach (string c in cases.Split(' ', System.StringSplitOptions.RemoveEmptyEntries)) {
			string[] parties = c.Split(',', ':');
			Gemme(grille[int.Parse(parties[0]), int.Parse(parties[1])]).typeCase = parties[2];
		}
	}
	
	public static CaseBehaviour Gemme (GameObject objet) {
		return (CaseBehaviour) objet.GetComponent(typeof(CaseBehaviour));
	}
	
	public static bool Allumee (GameObject objet) {
		return ((Behaviour) objet.GetComponent("Halo")).enabled;
	}
	
	public static bool Dessine (string genre, string texte) {
		return GUI.dessins.Exists(d => d.genre == genre && d.texte == texte);
	}
	
	static FieldInfo Champ (string nom) {
		return typeof(Jeu).GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic);
	}
	
	public static T Lire<T> (string nom) {
		return (T) Champ(nom).GetValue(jeu);
	}
	
	public static void Ecrire (string nom, object valeur) {
		Champ(nom).SetValue(jeu, valeur);
	}
}
