/*
 * Drives the battle scene through typed commands and checks the result: the grid, the private Jeu
 * fields read and written by reflection, the GUI draws and the current scene name. Combat seeds
 * Random with 2, loads the scene and waits until the board has settled. It then retypes every gem
 * into a pattern with no move, plus the listed cells. The gem objects and their positions stay as
 * they were, so the grid captured in the static field stays valid until the next Combat call.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

public class CombatTests {
	
	/// <summary>
	/// Indexed [row, column]. Each Combat call replaces it.
	/// </summary>
	static GameObject[,] grille;
	
	/// <summary>
	/// The battle once its random starting board has settled, on the player's turn, then the board
	/// with no move and the types listed as "ligne,colonne:type".
	/// </summary>
	static void Combat (string cases = "") {
		// Seed 2 fixes the random starting board, so the frames it needs to settle are the same on
		// every run.
		Random.seed = 2;
		Aide.Scene("bejeweled");
		// 20 s is 1000 frames.
		Commandes.Executer("attendre 20");
		grille = Aide.Lire<GameObject[,]>("grille");
		// In the pattern with no move, cell (i, j) gets types[(2i + j) % 6]. For example, row 7
		// reads Eau, Feu, Force and so on.
		Aide.Placer(cases);
	}
	
	static int Nombre (string champ) {
		return Aide.Lire<int>(champ);
	}
	
	[Fact]
	public void LePlateauTombeSEpureSansGainPuisLeJoueurJoue () {
		Random.seed = 2;
		Aide.Scene("bejeweled");
		// The random board holds lines, which are cleared first.
		Assert.Equal("detruire", Aide.Lire<string>("etat"));
		Commandes.Executer("attendre 20");
		Assert.True(Aide.Dessine("label", "A vous de jouer"));
		grille = Aide.Lire<GameObject[,]>("grille");
		for (int i = 0; i < 8; i++)
			for (int j = 0; j < 8; j++)
				Assert.Equal(new Vector3(-1.75f + 0.5f * j, 1.75f - 0.5f * i, -4.2f), grille[i, j].transform.position);
		// Settling the board credits neither side: all twelve counters are zero.
		foreach (string camp in new[] { "joueur", "ennemi" })
			foreach (string type in new[] { "Feu", "Eau", "Terre", "Air", "Force", "Agilite" })
				Assert.Equal(0, Nombre(camp + "Nombre" + type));
	}
	
	[Fact]
	public void UneGemmeBrilleSousLePointeurEtSelectionnee () {
		Combat();
		// Cell (3, 3) is the point (-0.25, 0.25).
		Commandes.Executer("survoler 3 3");
		Assert.True(Aide.Allumee(grille[3, 3]));
		Commandes.Executer("survoler 3 5");
		Assert.False(Aide.Allumee(grille[3, 3]));
		Assert.True(Aide.Allumee(grille[3, 5]));
		Commandes.Executer("cliquer 3 3");
		// With the pointer off every gem, the selected (3, 3) stays lit and (3, 5) goes dark.
		Commandes.Executer("survoler");
		Assert.True(Aide.Allumee(grille[3, 3]));
		Assert.False(Aide.Allumee(grille[3, 5]));
	}
	
	[Fact]
	public void UnEchangeQuiFaitUneLigneEstJoue () {
		// Swapping (6, 2) and (7, 2) makes three Feu on row 7.
		Combat("7,0:Feu 6,2:Feu");
		// With 7,0 set to Feu, row 7 starts Feu, Feu, Force. Cell (6, 2) was Eau and is now Feu,
		// so the swap gives three Feu.
		GameObject ligne = grille[7, 0], dessus = grille[6, 0];
		Commandes.Executer("cliquer 6 2");
		Commandes.Executer("cliquer 7 2");
		// Midway, the gem has shrunk without vanishing. After 0.6 s more it compares equal to
		// null, as a destroyed object does in the stub.
		Commandes.Executer("attendre 1.5");
		Assert.InRange(ligne.transform.localScale.x, 0.01f, 0.99f);
		Commandes.Executer("attendre 0.6");
		Assert.True(ligne == null);
		Assert.Equal(3, Nombre("joueurNombreFeu"));
		// The column falls by one and a new gem comes in from above the board.
		Assert.Same(dessus, grille[7, 0]);
		// The new gem is still falling between 1.75 and 2.25, not yet at its row 0 height.
		Assert.InRange(grille[0, 0].transform.position.y, 1.75f, 2.25f);
	}
	
	[Fact]
	public void UnEchangeSansLigneEstDefaitEtUnClicLointainDeplaceLaSelection () {
		Combat();
		GameObject a = grille[5, 4], b = grille[5, 5];
		Commandes.Executer("cliquer 3 3");
		// (5, 5) is not next to (3, 3), so the selection moves instead of swapping.
		Commandes.Executer("cliquer 5 5");
		Assert.False(Aide.Allumee(grille[3, 3]));
		Assert.True(Aide.Allumee(b));
		Assert.Equal(5, Nombre("selectionneeI"));
		Assert.Equal(5, Nombre("selectionneeJ"));
		// (5, 4) is next to (5, 5), but on this board the swap makes no line. Both objects end
		// back in place, unlit, with selectionneeI reset to -1.
		Commandes.Executer("cliquer 5 4");
		Assert.Same(a, grille[5, 4]);
		Assert.Same(b, grille[5, 5]);
		Assert.False(Aide.Allumee(a) || Aide.Allumee(b));
		Assert.Equal(-1, Nombre("selectionneeI"));
		// The player keeps the turn.
		Commandes.Executer("attendre 0.1");
		Assert.True(Aide.Dessine("label", "A vous de jouer"));
	}
	
	[Fact]
	public void LEnnemiAttaqueJoueLeCoupDeLIAEtPerdSansCoup () {
		Combat("7,0:Feu 6,2:Feu");
		Aide.Ecrire("ennemiNombreForce", 5);
		Aide.Ecrire("ennemiNombreAgilite", 5);
		// The result is read as two cells, coup[0..1] and coup[2..3]. After the enemy's frame, the
		// gem from the second cell sits in the first.
		int[] coup = new IA().Jouer(grille);
		GameObject deplacee = grille[coup[2], coup[3]];
		// Hands the turn to the enemy by writing the field directly.
		Aide.Ecrire("estLeJoueur", false);
		Commandes.Executer("attendre 0.02");
		Assert.True(Aide.Dessine("label", "L'ennemi joue"));
		Assert.Same(deplacee, grille[coup[0], coup[1]]);
		// With 5 Force and 5 Agilite, the enemy takes 10 of the player's 200 and spends both
		// counters.
		Assert.Equal(190, Nombre("pvJoueur"));
		Assert.Equal(0, Nombre("ennemiNombreForce") + Nombre("ennemiNombreAgilite"));
		
		Commandes.Executer("attendre 15");
		Assert.True(Aide.Dessine("label", "A vous de jouer"));
		// The board has no move and the enemy is to play, so two frames later the "gagne" scene is
		// loaded.
		Aide.Placer();
		Aide.Ecrire("estLeJoueur", false);
		Commandes.Executer("attendre 0.04");
		Assert.Equal("gagne", Moteur.scene);
	}
	
	[Fact]
	public void LesCompetencesAgissentAuTourDuJoueurAvecAssezDElements () {
		Combat("7,0:Feu 6,2:Feu");
		Aide.Ecrire("joueurNombreForce", 5);
		Aide.Ecrire("joueurNombreAgilite", 4);
		// The button at (100, 390) needs 5 Force and 5 Agilite: with 4 Agilite the enemy keeps
		// 200, with 5 it drops to 190.
		Commandes.Executer("bouton 100 390");
		Assert.Equal(200f, Aide.Lire<float>("pvEnnemi"));
		Aide.Ecrire("joueurNombreAgilite", 5);
		Commandes.Executer("bouton 100 390");
		Assert.Equal(190f, Aide.Lire<float>("pvEnnemi"));
		Assert.Equal(0, Nombre("joueurNombreForce") + Nombre("joueurNombreAgilite"));
		
		Aide.Ecrire("joueurNombreFeu", 10);
		Aide.Ecrire("joueurNombreForce", 10);
		// 10 Feu and 10 Force take 30: 190 to 160.
		Commandes.Executer("bouton 60 600");
		Assert.Equal(160f, Aide.Lire<float>("pvEnnemi"));
		
		Aide.Ecrire("joueurNombreEau", 10);
		Aide.Ecrire("joueurNombreAgilite", 10);
		Aide.Ecrire("pvJoueur", 150);
		// 10 Eau and 10 Agilite heal 20: 150 to 170.
		Commandes.Executer("bouton 190 600");
		Assert.Equal(170, Nombre("pvJoueur"));
		Assert.Equal(0, Nombre("joueurNombreEau") + Nombre("joueurNombreAgilite"));
		
		// While the enemy's line is played out, the player's skills do nothing.
		Aide.Ecrire("joueurNombreFeu", 10);
		Aide.Ecrire("joueurNombreForce", 10);
		Aide.Ecrire("estLeJoueur", false);
		Commandes.Executer("attendre 1");
		// After 1 s of the enemy's turn, the same button leaves both life and counters unchanged.
		Commandes.Executer("bouton 60 600");
		Assert.Equal(160f, Aide.Lire<float>("pvEnnemi"));
		Assert.Equal(10, Nombre("joueurNombreFeu"));
	}
	
	[Theory]
	[InlineData("bouton 60 600", "joueurNombreFeu joueurNombreForce", 10, 200, 25, 200, 0)]
	[InlineData("bouton 190 600", "joueurNombreEau joueurNombreAgilite", 10, 185, 200, 200, 200)]
	public void LaVieResteEntre0Et200 (string bouton, string elements, int nombre, int pvJoueur, float pvEnnemi, int pvJoueurApres, float pvEnnemiApres) {
		Combat();
		foreach (string element in elements.Split(' '))
			Aide.Ecrire(element, nombre);
		Aide.Ecrire("pvJoueur", pvJoueur);
		Aide.Ecrire("pvEnnemi", pvEnnemi);
		Commandes.Executer(bouton);
		Assert.Equal(pvJoueurApres, Nombre("pvJoueur"));
		Assert.Equal(pvEnnemiApres, Aide.Lire<float>("pvEnnemi"));
	}
	
	[Fact]
	public void LEcranMontreLeTourLesInventairesLesViesEtLesRegles () {
		Combat();
		Assert.True(Aide.Dessine("label", "A vous de jouer"));
		Assert.Contains(GUI.dessins, d => d.genre == "bouton" && d.texte.StartsWith("Le but est de combattre"));
		Aide.Ecrire("joueurNombreFeu", 7);
		Aide.Ecrire("ennemiNombreAir", 4);
		Aide.Ecrire("pvJoueur", 100);
		Aide.Ecrire("pvEnnemi", 50f);
		// This click hides the rules button; the click at (640, 695) brings it back.
		Commandes.Executer("bouton 640 200");
		// The inventory labels sit at the left edge and at 1280 - 63 = 1217.
		Assert.Contains(("label", new Rect(0, 432, 63, 72), "7"), GUI.dessins);
		Assert.Contains(("label", new Rect(1217, 432, 63, 72), "4"), GUI.dessins);
		// The bars are mirrored: the left one starts at 38 and the right one ends at 1094 + 148 =
		// 1242 = 1280 - 38. At 50 life, 148 is half the 296 drawn at 100.
		Assert.Contains(("texture", new Rect(38, 0, 296, 36), "BarreVie"), GUI.dessins);
		Assert.Contains(("label", new Rect(244, 0, 100, 36), "100"), GUI.dessins);
		Assert.Contains(("texture", new Rect(1094, 0, 148, 36), "BarreVie"), GUI.dessins);
		Assert.Contains(("label", new Rect(1084, 0, 100, 36), "50"), GUI.dessins);
		Assert.DoesNotContain(GUI.dessins, d => d.texte.StartsWith("Le but est de combattre"));
		Commandes.Executer("bouton 640 695");
		Assert.Contains(GUI.dessins, d => d.genre == "bouton" && d.texte.StartsWith("Le but est de combattre"));
	}
	
	[Fact]
	public void LaFinDuCombatChargeLeNiveauGagneOuPerdu () {
		Combat("7,0:Feu 6,2:Feu");
		Aide.Ecrire("joueurNombreForce", 5);
		Aide.Ecrire("joueurNombreAgilite", 5);
		Aide.Ecrire("pvEnnemi", 10f);
		// The 10-point skill brings the enemy's 10 life to 0, and "gagne" loads.
		Commandes.Executer("bouton 100 390");
		Assert.Equal("gagne", Moteur.scene);
		
		Combat("7,0:Feu 6,2:Feu");
		Aide.Ecrire("ennemiNombreForce", 5);
		Aide.Ecrire("ennemiNombreAgilite", 5);
		Aide.Ecrire("pvJoueur", 5);
		Aide.Ecrire("estLeJoueur", false);
		// The enemy's 10-point hit on 5 life loads "menu".
		Commandes.Executer("attendre 0.04");
		Assert.Equal("menu", Moteur.scene);
	}
	
	[Fact]
	public void LEcranDeFinAfficheLeTexteDeGagne () {
		Aide.Scene("gagne");
		GUIText texte = (GUIText) GameObject.Find("Fin").GetComponent(typeof(GUIText));
		Assert.StartsWith("Beaucoup de choses sont encore à développer", texte.text);
	}
	
	[Theory]
	[InlineData("0,5:X 0,6:X 0,7:X")]
	[InlineData("5,3:X 6,3:X 7,3:X")]
	public void UneLigneQuiFinitAuBordEstTrouvee (string cases) {
		// X is none of the six types, so only the three listed cells can match: row 0 ending at
		// column 7, or column 3 ending at row 7.
		Combat(cases);
		Aide.Ecrire("etat", "chercher");
		Commandes.Executer("attendre 0.02");
		Assert.Equal("detruire", Aide.Lire<string>("etat"));
		// Each group cell is read as row and column, and sorted so that the order found does not
		// matter. The cases are written already sorted.
		string[] trouvees = Aide.Lire<ArrayList>("listeGroupes").Cast<int[]>().Select(c => c[0] + "," + c[1] + ":X").OrderBy(c => c).ToArray();
		Assert.Equal(cases.Split(' '), trouvees);
	}
	
	[Theory]
	// A gem in a row and a column of Feu counts once: five gems, five Feu.
	[InlineData("7,0:Feu 7,2:Feu 5,0:Feu 6,0:Feu", 2.5, "joueurNombreFeu", 5)]
	// The row of Eau goes, the gems above fall into a row of Terre, which gives two a gem.
	[InlineData("7,0:Eau 7,1:Eau 7,2:Eau 5,2:Terre 6,3:Terre", 5.5, "joueurNombreTerre", 6)]
	public void LesLignesRapportentUneFoisChaqueGemmeEtPlusEnCascade (string cases, float secondes, string element, int nombre) {
		Combat(cases);
		// The combo counter is set before the forced search.
		Aide.Ecrire("combo", 1);
		Aide.Ecrire("etat", "chercher");
		// 2.5 s is 125 frames and 5.5 s is 275, long enough for every fall and clear.
		Commandes.Executer("attendre " + secondes.ToString(System.Globalization.CultureInfo.InvariantCulture));
		Assert.Equal(nombre, Nombre(element));
	}
}
