/*
 * Drives the game through text commands and checks the resulting scene, quit flag, GUI drawings,
 * player position and journal output. Each test first starts the menu with Commandes.Demarrer or
 * loads the room with Aide.Scene, then runs commands whose effects accumulate within that test.
 */
using UnityEngine;
using Xunit;

public class MenuChambreTests {
	
	/// <summary>
	/// Looks up "Joueur" on each call, so it reads the player of whichever scene is loaded.
	/// </summary>
	static Vector3 Position () {
		return GameObject.Find("Joueur").transform.position;
	}
	
	[Fact]
	public void UneEntreeDuMenuChargeSaSceneOuQuitte () {
		Commandes.Demarrer();
		Commandes.Executer("cliquer Jouer");
		Assert.Equal("chambre", Moteur.scene);
		
		Commandes.Demarrer();
		Commandes.Executer("cliquer Quitter");
		Assert.True(Moteur.quitte);
		Assert.Equal("menu", Moteur.scene);
	}
	
	[Fact]
	public void UneEntreeDuMenuJaunitSousLePointeur () {
		Commandes.Demarrer();
		Material jouer = ((GUIText) GameObject.Find("Jouer").GetComponent(typeof(GUIText))).material;
		Commandes.Executer("survoler Jouer");
		Assert.Equal(Color.yellow, jouer.color);
		Commandes.Executer("survoler");
		Assert.Equal(Color.white, jouer.color);
	}
	
	[Fact]
	public void LAideDeLaChambrePartAuPremierClic () {
		Aide.Scene("chambre");
		// The help is a full-screen 1280 by 720 button, so the click at 900,100 lands on it.
		Assert.Contains(GUI.dessins, d => d.genre == "bouton" && d.rect.Equals(new Rect(0, 0, 1280, 720)) && d.texte.StartsWith("Pour vous déplacer"));
		Commandes.Executer("bouton 900 100");
		Assert.Empty(GUI.dessins);
		// Waiting a second confirms that the help stays gone.
		Commandes.Executer("attendre 1");
		Assert.Empty(GUI.dessins);
	}
	
	[Fact]
	public void LesFlechesAvancentSelonLeCapEtLeTournent () {
		Aide.Scene("chambre");
		Commandes.Executer("touche UpArrow 1");
		Assert.Equal(1, Position().z, 2);
		Commandes.Executer("touche DownArrow 0.5");
		Assert.Equal(0.5, Position().z, 2);
		// Turning right for 1.8 seconds gives 90 degrees, since the next second of forward
		// movement adds 1 to x and leaves z at 0.5.
		Commandes.Executer("touche RightArrow 1.8");
		Commandes.Executer("touche UpArrow 1");
		Assert.Equal(1, Position().x, 2);
		Assert.Equal(0.5, Position().z, 2);
		Commandes.Executer("touche LeftArrow 0.9");
		Commandes.Executer("touche DownArrow 1");
		// Turned back by 45 degrees: one unit backward goes toward -x and -z alike.
		Assert.Equal(1 - 0.7071, Position().x, 2);
		Assert.Equal(0.5 - 0.7071, Position().z, 2);
	}
	
	[Fact]
	public void LeLitSeSignaleEtLeSolResteMuet () {
		Assert.Equal("", Aide.Scene("chambre"));
		Assert.Equal("", Aide.Journal("touche RightArrow 1.8"));
		// Moving forward 1.5 units reaches the bed, and moving back 1.5 units leaves it.
		Assert.Equal("touche\n", Aide.Journal("touche UpArrow 1.5"));
		Assert.Equal("non touche\n", Aide.Journal("touche DownArrow 1.5"));
	}
	
	[Fact]
	public void LaLampeOuvreLeCombat () {
		Aide.Scene("chambre");
		Assert.Contains("trigger", Aide.Journal("touche UpArrow 3"));
		Assert.Equal("bejeweled", Moteur.scene);
	}
}
