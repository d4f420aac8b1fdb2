using System;
using UnityEngine;

/// <summary>
/// The start of the game: it plays the editor's part (the scenes) and Unity's (the frames and the
/// input), on the stand-in engine of stubs/UnityEngine. One command a line on standard input.
/// </summary>
public static class Program {
	
	public static void Main () {
		Commandes.Demarrer();
		Commandes.Afficher();
		string ligne;
		while (!Moteur.quitte && (ligne = Console.ReadLine()) != null) {
			Commandes.Executer(ligne);
			Commandes.Afficher();
		}
	}
}
