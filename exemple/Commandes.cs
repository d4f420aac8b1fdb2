/*
 * Turns one typed line into calls on the Moteur and runs frames, then prints what the last frame
 * left: the GUI draws, each GUIText with its color, the player's place and heading, and the gem
 * board. Demarrer must run first, because it registers the scenes and loads the menu. Executer
 * then sets the pointer, a click, a GUI click point or a held key, and runs frames through Images.
 * Afficher only reads.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The typed commands of the host, one a line, and what the scene shows after each of them.
/// </summary>
public static class Commandes {
	
	/// <summary>
	/// Numbers parse and print with a dot, whatever the machine's locale.
	/// </summary>
	static readonly CultureInfo invariant = CultureInfo.InvariantCulture;
	
	public static void Demarrer () {
		Scenes.Inscrire();
		Moteur.quitte = false;
		Moteur.Charger("menu");
		Console.WriteLine("-- " + Moteur.scene + " --");
		Images(1);
	}
	
	public static void Executer (string ligne) {
		// Runs of spaces give no empty words, so a blank line does nothing.
		string[] mots = ligne.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (mots.Length == 0) return;
		switch (mots[0]) {
			case "cliquer" :
			case "survoler" :
				GameObject objet = null;
				// Row, then column, name a board cell: x = -1.75 + 0.5·column and y = 1.75 -
				// 0.5·row. For example, "3 5" picks the point (0.75, 0.25).
				if (mots.Length == 3)
					objet = Moteur.Sous(-1.75f + 0.5f * int.Parse(mots[2]), 1.75f - 0.5f * int.Parse(mots[1]));
				else if (mots.Length == 2)
					objet = GameObject.Find(mots[1]);
				// A click always needs a target. A bare "survoler" keeps null, which moves the
				// pointer off every object.
				if (!objet && (mots[0] == "cliquer" || mots.Length > 1)) {
					Console.WriteLine("Rien à cet endroit : " + ligne);
					return;
				}
				if (mots[0] == "cliquer")
					Moteur.Cliquer(objet);
				else
					Moteur.Survoler(objet);
				// The mouse events reach the scripts during this frame.
				Images(1);
				break;
			
			case "bouton" :
				Moteur.Bouton(Nombre(mots[1]), Nombre(mots[2]));
				// One more frame draws the screen as the click left it.
				Images(2);
				break;
			
			case "touche" :
				// The name must match a KeyCode member, for example UpArrow. The key stays held
				// for the given seconds and is then released.
				Moteur.touche = Enum.Parse<KeyCode>(mots[1]);
				Images(Secondes(mots[2]));
				Moteur.touche = null;
				break;
			
			case "attendre" :
				Images(Secondes(mots[1]));
				break;
			
			default :
				// An unknown command runs no frame.
				Console.WriteLine("Commandes : cliquer, survoler, bouton, touche, attendre");
				return;
		}
	}
	
	static float Nombre (string mot) {
		return float.Parse(mot, invariant);
	}
	
	static int Secondes (string mot) {
		// Seconds become frames at the stub's fixed 0.02 s: 1.5 gives 75.
		return (int) Math.Round(Nombre(mot) / Time.deltaTime);
	}
	
	/// <summary>
	/// A frame that loads a scene is followed by one more, so that the new scene is shown.
	/// </summary>
	static void Images (int nombre) {
		// Stops early once Application.Quit has been called.
		for (int k = 0; k < nombre && !Moteur.quitte; k++) {
			if (Moteur.Avancer()) {
				Console.WriteLine("-- " + Moteur.scene + " --");
				// Only a load on the last frame adds one, so Images(1) whose frame loads a scene
				// runs two frames. A load on an earlier frame is already followed by the remaining
				// frames.
				if (k == nombre - 1) nombre++;
			}
		}
	}
	
	public static void Afficher () {
		// These are the draws of the last OnGUI pass only.
		foreach ((string genre, Rect r, string texte) in GUI.dessins)
			Console.WriteLine(genre + " (" + Texte(r.x, r.y, r.width, r.height) + ") " + texte);
		foreach (GameObject objet in Moteur.objets) {
			GUIText guiText = (GUIText) objet.GetComponent(typeof(GUIText));
			if (guiText) {
				Color c = guiText.material.color;
				Console.WriteLine(objet.name + " [" + Texte(c.r, c.g, c.b, c.a) + "] " + guiText.text);
			}
		}
		GameObject joueur = GameObject.Find("Joueur");
		if (joueur) {
			// The heading is atan2(x, z) of the facing vector, so +z gives 0° and +x gives 90°.
			// Adding 0f turns a rounded -0 into 0.
			Vector3 face = joueur.transform.rotation * Vector3.forward;
			Console.WriteLine("Joueur en (" + Texte(joueur.transform.position.x, joueur.transform.position.y, joueur.transform.position.z)
				+ "), cap " + Texte((float) Math.Round(Math.Atan2(face.x, face.z) * 180 / Math.PI, 2) + 0f) + "°");
		}
		if (GameObject.Find("Grille"))
			AfficherGrille();
	}
	
	/// <summary>
	/// The board as the gems' positions place them, a lit gem marked with *.
	/// </summary>
	static void AfficherGrille () {
		string[,] cases = new string[8, 8];
		foreach (GameObject objet in Moteur.objets) {
			CaseBehaviour gemme = (CaseBehaviour) objet.GetComponent(typeof(CaseBehaviour));
			if (!gemme) continue;
			// This inverts the mapping in Executer: y = 0.25 gives row 3. A gem still above the
			// board, say at y = 2.25, gives row -1 and is left out.
			int ligne = (int) Math.Round((1.75f - objet.transform.position.y) / 0.5f);
			int colonne = (int) Math.Round((objet.transform.position.x + 1.75f) / 0.5f);
			if (ligne >= 0 && ligne < 8 && colonne >= 0 && colonne < 8)
				cases[ligne, colonne] = (((Behaviour) objet.GetComponent("Halo")).enabled ? "*" : "") + gemme.typeCase;
		}
		for (int i = 0; i < 8; i++)
			Console.WriteLine(i + " " + string.Concat(Enumerable.Range(0, 8).Select(j => (cases[i, j] ?? ".").PadRight(9))));
	}
	
	static string Texte (params float[] valeurs) {
		// At most two decimals are kept and trailing zeros are dropped: 1.50 prints 1.5.
		return string.Join(", ", valeurs.Select(v => v.ToString("0.##", invariant)));
	}
}
