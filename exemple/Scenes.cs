using UnityEngine;

/// <summary>
/// The four scenes as the editor would hold them: objects, scripts, field values and blank
/// placeholder art. The program and the tests both load them through Moteur.scenes.
/// </summary>
public static class Scenes {
	
	public static void Inscrire () {
		Moteur.scenes["menu"] = Menu;
		Moteur.scenes["chambre"] = Chambre;
		Moteur.scenes["bejeweled"] = Bejeweled;
		Moteur.scenes["gagne"] = Gagne;
	}
	
	static void Menu () {
		EntreeMenu("Jouer").niveauSuivant = "chambre";
		EntreeMenu("Quitter");
	}
	
	static ActionsMenu EntreeMenu (string texte) {
		GameObject entree = new GameObject(texte);
		GUIText guiText = entree.AddComponent<GUIText>();
		guiText.text = texte;
		entree.AddComponent<ActionsOption>();
		return entree.AddComponent<ActionsMenu>();
	}
	
	static void Chambre () {
		// The ground's top is at y = 0; the player stands on it and faces +z, toward the lamp.
		Boite("Sol", new Vector3(0, -0.5f, 0), new Vector3(20, 1, 20));
		Boite("Joueur", new Vector3(0, 0.5f, 0), new Vector3(1, 1, 1)).AddComponent<Deplacer>().font = new Font { name = "Police" };
		// Held above the ground, so the trigger only meets the player.
		GameObject lampe = Boite("Lampe", new Vector3(0, 1, 3), new Vector3(0.5f, 0.5f, 0.5f));
		((Collider) lampe.GetComponent(typeof(Collider))).isTrigger = true;
		lampe.AddComponent<Trigger>();
		Boite("Lit", new Vector3(1.8f, 0.5f, 0), new Vector3(1, 1, 2));
	}
	
	static GameObject Boite (string nom, Vector3 position, Vector3 taille) {
		GameObject objet = new GameObject(nom);
		objet.transform.position = position;
		objet.AddComponent<Collider>().size = taille;
		return objet;
	}
	
	static void Bejeweled () {
		Jeu jeu = new GameObject("Grille").AddComponent<Jeu>();
		jeu.caseAgilite = Gemme("Agilite");
		jeu.caseAir = Gemme("Air");
		jeu.caseEau = Gemme("Eau");
		jeu.caseFeu = Gemme("Feu");
		jeu.caseForce = Gemme("Force");
		jeu.caseTerre = Gemme("Terre");
		jeu.textureAgilite = new Texture2D { name = "Agilite" };
		jeu.textureAir = new Texture2D { name = "Air" };
		jeu.textureEau = new Texture2D { name = "Eau" };
		jeu.textureFeu = new Texture2D { name = "Feu" };
		jeu.textureForce = new Texture2D { name = "Force" };
		jeu.textureTerre = new Texture2D { name = "Terre" };
		jeu.ennemiFeu = new Texture2D { name = "EnnemiFeu" };
		jeu.barreVieTexture = new Texture2D { name = "BarreVie" };
		jeu.font = new Font { name = "Police" };
		jeu.niveauGagne = "gagne";
		jeu.niveauPerdu = "menu";
	}
	
	static GameObject Gemme (string type) {
		GameObject gemme = Moteur.Prefab(new GameObject(type));
		gemme.AddComponent<CaseBehaviour>().typeCase = type;
		gemme.AddComponent<Halo>().enabled = false;
		gemme.AddComponent<Collider>().size = new Vector3(0.5f, 0.5f, 0.5f);
		return gemme;
	}
	
	static void Gagne () {
		GameObject fin = new GameObject("Fin");
		fin.AddComponent<GUIText>();
		fin.AddComponent<Gagne>();
	}
}
