/*
 * Runs a turn-based match-three battle on an 8×8 grid of tile objects, where the player and an
 * enemy take turns swapping adjacent tiles, and the enemy's move comes from ia.Jouer. Update
 * drives a string state machine. "chercher" scans for runs of three or more. "detruire" animates
 * and removes those runs, crediting elements to whoever moved. "remplacer" drops tiles down and
 * spawns new ones, after which the scan repeats until no run is left; that switches to "jouer" and
 * passes the turn. The grid array, the run list, the turn flag and the combo counter are shared by
 * all these steps, while OnGUI draws both inventories, the health bars and the skill buttons that
 * spend elements.
 */
using UnityEngine;
using System.Collections;

public class Jeu : MonoBehaviour {

	//Constantes
	const float grilleX = 0;
	/// <summary>
	/// The grid is centred on (grilleX, grilleY) in world space; rows grow downwards and columns
	/// grow to the right, one intervalle per step.
	/// </summary>
	const float grilleY = 0;
	const float intervalle = 0.5f; //Largeur et hauteur d'UNE case
	/// <summary>
	/// With intervalle 0.5, eight cells per axis put the tile centres from -1.75 to 1.75 on each
	/// axis.
	/// </summary>
	const int nbColonnes = 8;
	const int nbLignes = 8;
	/// <summary>
	/// Indexed [row, column] with row 0 at the top; a slot reads as null after its tile is
	/// destroyed until RemplacerGroupes refills it.
	/// </summary>
	GameObject[,] grille;
	/// <summary>
	/// Current phase read by Update: "chercher", "jouer", "detruire" or "remplacer".
	/// </summary>
	string etat = "";
	
	//Affichage des diamants
	public GameObject caseAgilite;
	public GameObject caseAir;
	public GameObject caseEau;
	public GameObject caseFeu;
	public GameObject caseForce;
	public GameObject caseTerre;
	
	//Textures représentant les types de case
	public Texture2D textureAgilite;
	public Texture2D textureAir;
	public Texture2D textureEau;
	public Texture2D textureFeu;
	public Texture2D textureForce;
	public Texture2D textureTerre;
	
	//Variables liées au déplacement
	int selectionneeI;
	int selectionneeJ;
	
	//Variables pour la destruction de groupe
	ArrayList listeGroupes;
	/// <summary>
	/// Time.time at which the current destroy or replace phase began; both phases wait on it.
	/// </summary>
	float tempsDepart;
	
	//Texture de l'ennemi
	public Texture2D ennemiFeu;
	
	//Texture barre de vie
	public Texture2D barreVieTexture;
	
	//Police d'écriture
	public Font font;
	
	//Affichage des explications
	bool afficherRegles;
	
	//Information de combat
	public string niveauGagne = "";
	public string niveauPerdu = "";
	
	//Valeurs 
	string info;
	/// <summary>
	/// True while it is the player's turn; ChercherGroupes flips it whenever a scan finds no run.
	/// </summary>
	bool estLeJoueur = false;
	IA ia;
	/// <summary>
	/// Multiplier for the elements credited per destroyed tile; values below zero credit nothing.
	/// </summary>
	int combo;
	int joueurNombreFeu = 0, joueurNombreEau = 0, joueurNombreTerre = 0, joueurNombreAir = 0, joueurNombreForce = 0, joueurNombreAgilite = 0;
	int ennemiNombreFeu = 0, ennemiNombreEau = 0, ennemiNombreTerre = 0, ennemiNombreAir = 0, ennemiNombreForce = 0, ennemiNombreAgilite = 0;
	int pvJoueur, pvMaxJoueur;
	float pvEnnemi, pvMaxEnnemi;

	// Use this for initialization
	void Start () {
		
		selectionneeI = selectionneeJ = -1;
		
		//Créativité mes couillons
		//Remplissage du tableau avec des cases aléatoires du jeu
		grille = new GameObject[nbLignes, nbColonnes];
		for (int i = 0; i < nbLignes; i++) {
			for (int j = 0; j < nbColonnes; j++) {
				// Tiles are placed without checking for runs; any that form are cleared by the
				// first "chercher" pass.
				GameObject newCase = CreerNouvelleCase(i, j);
				grille[i, j] = newCase;
			}
		}
		
		// Starts on the enemy because the first scan that finds no run flips the turn, which hands
		// the first move to the player.
		estLeJoueur = false;
		ia = new IA();
		joueurNombreFeu = joueurNombreEau = joueurNombreTerre = joueurNombreAir = joueurNombreForce = joueurNombreAgilite = 0;
		ennemiNombreFeu = ennemiNombreEau = ennemiNombreTerre = ennemiNombreAir = ennemiNombreForce = ennemiNombreAgilite = 0;
		pvMaxJoueur = pvJoueur = 200;
		pvMaxEnnemi = pvEnnemi = 200;
		// At -99 the cascades from the random opening board credit nothing: each replace pass adds
		// only one, and the first runless scan resets combo to 0 before anyone moves.
		combo = -99;
		afficherRegles = true;
		info = "";
		etat = "chercher";
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Defeat is tested by exact equality, and every damage path clamps health to exactly 0
		// instead of letting it go negative.
		if (pvEnnemi == 0)
			Application.LoadLevel(niveauGagne);
		
		if (pvJoueur == 0)
			Application.LoadLevel(niveauPerdu);
		
		switch (etat) {
			case "chercher":
				ChercherGroupes();
				break;
			
			// On the player's turn nothing happens here, because moves come from SelectionCase; on
			// the enemy's turn JeuIA runs each frame until it leaves this state.
			case "jouer":
				if (estLeJoueur)
					info = "A vous de jouer";
				else {
					info = "L'ennemi joue";
					JeuIA();
				}
				break;
			
			case "detruire":
				DetruireGroupes();
				break;
			
			case "remplacer":
				RemplacerGroupes();
				break;
		}
	}
	
	
	//Afficher un GameObject choisi aléatoirement
	GameObject CreerNouvelleCase(int i, int j) {
		// Tile centres are spaced intervalle apart around the grid origin: posX = -1.75 + 0.5·j
		// and posY = 1.75 - 0.5·i, so cell (0, 7) sits at (1.75, 1.75) and cell (7, 0) at (-1.75,
		// -1.75).
		float posX = grilleX - intervalle * (nbColonnes - 1) / 2 + j * intervalle;
		float posY = grilleY + intervalle * (nbLignes - 1) / 2 - i * intervalle;
		GameObject newCase = null;
		// The integer overload of Random.Range excludes its upper bound, so this yields 1 to 6 and
		// each of the six prefabs has the same chance.
		int indiceRandom = Random.Range(1, 7);
		GameObject aInstancier = null;
		switch (indiceRandom) {
			case 1 :
				aInstancier = caseAgilite;
				break;
			case 2 :
				aInstancier = caseAir;
				break;
			case 3 :
				aInstancier = caseEau;
				break;
			case 4 :
				aInstancier = caseFeu;
				break;
			case 5 :
				aInstancier = caseForce;
				break;
			case 6 :
				aInstancier = caseTerre;
				break;
		}
		// Every tile is spawned at y = 2.25 above the grid and then given a vertical offset of
		// posY - 2.25 through Move, e.g. -0.5 for row 0 and -4 for row 7.
		newCase = Instantiate(aInstancier, new Vector3(posX, 2.25f, -4.2f), Quaternion.identity) as GameObject;
		newCase.transform.Rotate(Vector3.right, 270);
		getCase(newCase).Move(0, posY - 2.25f, 0, 1);
		
		return newCase;
	}
	
	//J'utilise ça en debug, ça sert à rien
	//Affiche tous les gameObject du tableau dans la console
	void AfficherGrille() {
		for (int i = 0; i < nbLignes; i++) {
			for (int j = 0; j < nbColonnes; j++) {
				Debug.Log("Case en " + i + " / " + j + " : " + getCase(grille[i, j]).typeCase);
			}
		}
	}
	
	//Cast le gameObject passer en paramètre en CaseBehaviour
	CaseBehaviour getCase(GameObject caseObject) {
		// Used throughout to reach a tile's typeCase and to drive its Move and selection methods.
		return caseObject.GetComponent(typeof(CaseBehaviour)) as CaseBehaviour;
	}
	
	//Selection des cases
	void SelectionCase(Vector3 position) {		
		//WTF i j qui vont de x = -1.75 à 1.75 et y = 1.75 à -1.75 ??
		//Bordel de merde, convertir en valeur utilisable 0-7 -0-7
		int i = (int)((position.x - grilleX + intervalle * (nbColonnes - 1) / 2) / intervalle);
		int j = (int)((grilleY + intervalle * (nbLignes - 1) / 2 - position.y) / intervalle);
		
		//Déplacement que lorsqu'on est en mode jouer
		if (etat == "jouer") {
			//On séléctionne une 1ère fois
			if (selectionneeI == -1 && selectionneeJ == -1) {
				selectionneeI = j;
				selectionneeJ = i;
			}
			//2ème fois, on échange les cases
			else if (Mathf.Abs(selectionneeI - j) + Mathf.Abs(selectionneeJ - i) == 1) {
				//Sauvegarde de A
				GameObject temp = grille[j, i];
				//Échange de A et B
				grille[j, i] = grille[selectionneeI, selectionneeJ];
				// The array entries are swapped before any movement so that ChercherGroupes tests
				// the board as it would be after the move.
				grille[selectionneeI, selectionneeJ] = temp;
				
				// After the swap, b is the tile now at the first selection and a is the tile now
				// at the second click.
				CaseBehaviour b = getCase(grille[selectionneeI, selectionneeJ]);
				CaseBehaviour a = getCase(grille[j, i]);
				
				//vérifier si le déplacement donne un groupe
				ChercherGroupes();
				//Si y'a des groupes, on bouge
				if (listeGroupes.Count > 0) {
					// Each tile moves by its column and row difference times intervalle; rows grow
					// downwards, so the y offset is (old row - new row)·0.5, e.g. a tile going
					// from row 3 to row 4 gets -0.5.
					b.Move((selectionneeJ - i) * intervalle, (j - selectionneeI) * intervalle, -0.5f, 1);
					a.Move((i - selectionneeJ) * intervalle, (selectionneeI - j) * intervalle, 0.5f, 1);
					
					// The swap itself counts as the first combo level: from 0 it becomes 1, so
					// tiles from this move credit one element each.
					combo++;
					// ChercherGroupes has already set "detruire" here; resetting to "chercher"
					// makes the next Update scan again and enter "detruire" with a fresh
					// timestamp.
					etat = "chercher";
				}
				//Sinon on retourne en arrière
				else {
					// Restores the original order; the tiles were never moved, so only the array
					// needs undoing.
					grille[selectionneeI, selectionneeJ] = grille[j, i];
					grille[j, i] = temp;
					// ChercherGroupes found no line and passed the turn: the failed swap keeps it
					estLeJoueur = !estLeJoueur;
				}
				
				//Déselection
				b.Deselectionner();
				a.Deselectionner();
				// The selection is cleared whether or not the swap was kept.
				selectionneeI = selectionneeJ = -1;
			}
			//Sélection d'une autre case : on désélectionne l'ancienne et sélectionne la nouvelle
			else {
				CaseBehaviour selection = getCase(grille[selectionneeI, selectionneeJ]);
				selection.Deselectionner();
				
				CaseBehaviour neoSelection = getCase(grille[j, i]);
				neoSelection.Selectionner();

				selectionneeI = j;
				selectionneeJ = i;
			}
		}
		else {
			// Outside "jouer", a click only deselects the tile under it.
			CaseBehaviour reset = getCase(grille[j, i]);
			reset.Deselectionner();
		}
	}
	
	//Jeu de l'IA
	void JeuIA() {
		
		//Si l'ennemi a assez d'éléments, il attaque
		if (ennemiNombreForce >= 5 && ennemiNombreAgilite >= 5) {
			// The enemy spends 5 Force and 5 Agilite for 10 damage before moving, clamped at 0 so
			// that Update's equality test ends the game.
			ennemiNombreForce -= 5;
			ennemiNombreAgilite -= 5;
			if (pvJoueur <= 10)
				pvJoueur = 0;
			else
				pvJoueur -= 10;
		}
		
		//Le mouvement joué par l'IA est soit null, soit une liste de positions
		int[] mouvement = ia.Jouer(grille);
		
		// The four values are used as two grid cells, (i, j) and (k, l), in [row, column] order.
		if (mouvement != null) {
			int i = mouvement[0];
			int j = mouvement[1];
			int k = mouvement[2];
			int l = mouvement[3];
			
			// Swaps the array entries, then moves each tile by the same row and column deltas as a
			// player swap; no run check happens here, and a runless result is handled by the next
			// scan passing the turn back.
			GameObject temp = grille[i, j];
			grille[i, j] = grille[k, l];
			grille[k, l] = temp;
			
			CaseBehaviour b = getCase(grille[i, j]);
			CaseBehaviour a = getCase(grille[k, l]);
			
			b.Move((j - l) * intervalle, (k - i) * intervalle, 0.5f, 1);
			a.Move((l - j) * intervalle, (i - k) * intervalle, -0.5f, 1);
			
			// Goes from 0 to 1 as for a player swap, so the enemy's runs are credited at the same
			// rate.
			combo++;
			etat = "chercher";
		}
		//Dans le cas où l'IA n'a aucune solution pour gagner, le joueur gagne ; c'est une mort certaine pour l'IA
		else {
			// With no move returned, the enemy's health is set to 0 and the next Update loads
			// niveauGagne.
			pvEnnemi = 0;
		}
			
	}
	
	//Recherche groupes
	void ChercherGroupes() {
		
		//Recherche groupe sur l'horizontale
		int cons = 1;
		// cons counts the current run of equal types and element holds that run's type; both are
		// reset at each new row or column so a run never wraps.
		string element = "";
		// Rebuilt on every scan; DetruireGroupes and SelectionCase read the result.
		listeGroupes = new ArrayList();
		for(int i = 0; i < nbLignes; i++) {
			for(int j = 0; j < nbColonnes; j++) {
				string typeCase = getCase(grille[i, j]).typeCase;
				if (typeCase.Equals(element))
					cons++;
				else {
					element = typeCase;
					// A run has just ended at column j - 1 and covers columns j - 1 down to j -
					// cons; e.g. with types A A A B at columns 0 to 3, at j = 3 cons is 3 and
					// columns 2, 1 and 0 are recorded.
					if (cons >= 3) {
						for (int k = 0; k < cons; k++) {
							int[] nb = new int[2];
							nb[0] = i;
							nb[1] = (j - 1) - k;
							listeGroupes.Add(nb);
						}
					}
					cons = 1;
				}
				// A run reaching the last column never meets a different type, so it is flushed
				// here: a run on columns 5 to 7 gives cons 3 at j = 7 and records 7, 6 and 5; if
				// the type changed at j = 7, cons was reset to 1 and nothing is added.
				if (j == nbColonnes - 1 && cons >= 3) {
					for (int k = 0; k < cons; k++) {
						int[] nb = new int[2];
						nb[0] = i;
						nb[1] = j - k;
						listeGroupes.Add(nb);
					}
				}
			}
			cons = 1;
			element = "";
		}
		// The same scan runs down each column with j as the row index, so a cell in a cross shape
		// is recorded once per direction.
		for(int i = 0; i < nbColonnes; i++) {
			for(int j = 0; j < nbLignes; j++) {
				string typeCase = getCase(grille[j, i]).typeCase;
				if (typeCase.Equals(element))
					cons++;
				else {
					element = typeCase;
					if (cons >= 3) {
						for (int k = 0; k < cons; k++) {
							int[] nb = new int[2];
							nb[0] = (j - 1) - k;
							nb[1] = i;
							listeGroupes.Add(nb);
						}
					}
					cons = 1;
				}
				if (j == nbLignes - 1 && cons >= 3) {
					for (int k = 0; k < cons; k++) {
						int[] nb = new int[2];
						nb[0] = j - k;
						nb[1] = i;
						listeGroupes.Add(nb);
					}
				}
			}
			cons = 1;
			element = "";
		}
		// Integer arithmetic makes this Count / 3 rounded down; since every run adds at least
		// three entries, it is above zero exactly when some run was found.
		int nombreDeGroupes = (listeGroupes.Count - listeGroupes.Count % 3) / 3;
		if (nombreDeGroupes > 0) {
			tempsDepart = Time.time;
			etat = "detruire";
		}
		else {
			// No run is left: the cascade is over, combo restarts at 0 and the turn passes to the
			// other side.
			etat = "jouer";
			combo = 0;
			estLeJoueur = !estLeJoueur;
		}
	}
	
	/// <summary>
	/// Logs the run list, one {row, column} pair per line.
	/// </summary>
	void AfficherListe(ArrayList liste) {
		Debug.Log("Groupes :");
		foreach (int[] elt in liste) {
			Debug.Log("" + elt[0] + " " + elt[1]);
		}
	}
	
	/// <summary>
	/// Returns true if the cell appears among the first indexListe entries, so a cell listed twice
	/// is credited and destroyed only at its first entry.
	/// </summary>
	bool DejaDetruite(int indexListe, int i, int j) {
		for (int k = 0; k < indexListe; k++) {
			int[] nb = (int[])listeGroupes[k];
			if (nb[0] == i && nb[1] == j)
				return true;
		}
		return false;
	}
	
	//Animation diminution échelle + façon détruire
	void DetruireGroupes() {
		
		//On attend une seconde
		if (Time.time - tempsDepart <= 1)
		{
			// During the first second the found runs stay on screen untouched.
			etat = "detruire";
		}
		else {
			//Animation de diminution des tiles
			for (int i = 0; i < listeGroupes.Count; i++) {
				int[] nb = (int[])listeGroupes[i];
				GameObject destroying = grille[nb[0], nb[1]];
				// Between one and two seconds, each listed tile moves a fraction Time.deltaTime *
				// 2 of the way from its current scale toward zero on every frame.
				destroying.transform.localScale = Vector3.Lerp(destroying.transform.localScale, new Vector3(0f, 0f, 0f), Time.deltaTime * 2);
			}
			
			//On attend une seconde
			if (Time.time - tempsDepart <= 2)
			{
			}
			//Tuage des groupes
			//Vérifier d'abord si la case est déjà passée en détruite
			else { 
				// After two seconds, each distinct cell credits its element to the side that moved
				// and is destroyed.
				for (int i = 0; i < listeGroupes.Count; i++){
					int[] nb = (int[])listeGroupes[i];
					if (!DejaDetruite(i, nb[0], nb[1])) {
						GameObject destroying = grille[nb[0], nb[1]];
						// estLeJoueur still names the side that made the move, because the turn
						// only flips on a runless scan.
						AjouterElement(estLeJoueur, getCase(destroying).typeCase, combo);
						// Destroy takes effect at the end of the frame, after which Unity's ==
						// reports the slot as null; RemplacerGroupes looks for exactly that on the
						// following frames.
						Destroy(destroying); // je pense que c'egal à null en suite
					}
				}
			
				etat = "remplacer";
				// Restarts the timer for the replace phase's one-second wait.
				tempsDepart = Time.time;
			}
		}
	}
	
	//Si le joueur gagne un groupe, on ajoute ce qu'il a gagné au compteur d'élément
	void AjouterElement(bool joueur, string type, int combo) {
		// Adds combo elements per destroyed tile rather than one: a first-level run of three Feu
		// gives 3, and the same run in the next cascade (combo 2) gives 6; negative combo credits
		// nothing, and unknown type names are ignored.
		if (combo >= 0) {
			if (joueur) {
				switch(type) {
				case "Feu" :
					joueurNombreFeu += combo;
					break;
				case "Eau" :
					joueurNombreEau += combo;
					break;
				case "Terre" :
					joueurNombreTerre += combo;
					break;
				case "Air" :
					joueurNombreAir += combo;
					break;
				case "Force" :
					joueurNombreForce += combo;
					break;
				case "Agilite" :
					joueurNombreAgilite += combo;
					break;
				}
			}
			else {
				switch(type) {
				case "Feu" :
					ennemiNombreFeu += combo;
					break;
				case "Eau" :
					ennemiNombreEau += combo;
					break;
				case "Terre" :
					ennemiNombreTerre += combo;
					break;
				case "Air" :
					ennemiNombreAir += combo;
					break;
				case "Force" :
					ennemiNombreForce += combo;
					break;
				case "Agilite" :
					ennemiNombreAgilite += combo;
					break;
				}
			}
		}
	}
	
	//Permettre aux cases de descendre si case détruite en dessous
	void RemplacerGroupes () {
		// Each column is walked bottom-up so that every hole is filled from the nearest tile above
		// it before the cells higher up are examined.
		for (int j = 0; j < nbColonnes; j++) {
			for (int i = nbLignes - 1; i >= 0; i--) {
				if (grille[i, j] == null) {
					// Searches upward for the nearest remaining tile; -1 means the rest of the
					// column above is empty.
					int jMalin = i -1;
					while (jMalin >= 0 && grille[jMalin, j] == null)
						jMalin--;
					if (jMalin == -1) {
						// With nothing left above, a fresh tile is spawned for this row above the
						// grid.
						GameObject newCase = CreerNouvelleCase(i, j);
						grille[i, j] = newCase;
					}
					else {
						float posY = grilleY + intervalle * (nbLignes - 1) / 2 - i * intervalle;

						// Moves the tile by the world distance between its current height and row
						// i's centre, then transfers it in the array and leaves a hole behind;
						// e.g. with rows 5 to 7 destroyed, row 4 goes to 7, row 3 to 6 and row 2
						// to 5, and rows 0 to 2 get new tiles.
						getCase(grille[jMalin, j]).Move(0, posY - grille[jMalin, j].transform.position.y, 0, 1);
						grille[i, j] = grille[jMalin, j];
						grille[jMalin, j] = null;
					}
				}
			}
		}

		//On attend une seconde pour que tout le monde arrête de descendre
		if (Time.time - tempsDepart <= 1)
		{
			// The fill happens on the first frame of this phase; later frames find no null slot
			// and only wait out the second.
			etat = "remplacer";
		}
		else {
			// Another scan picks up runs formed by the falling tiles, credited at a combo one
			// higher.
			etat = "chercher";
			combo++;
		}
	}

	void OnGUI () {
		// The skin is shared with GUIRegles, which overrides the button style, so setting it on
		// every OnGUI call restores it for the next pass; the font size is 3% of screen height,
		// e.g. 32 px on a 1080-pixel screen.
		GUI.skin.button.font = font;
		GUI.skin.button.normal.textColor = Color.black;
		GUI.skin.button.fontSize = (int)(Screen.height * 0.03f);
		GUI.skin.button.fontStyle = FontStyle.Bold;
		GUI.skin.button.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.font = font;
		GUI.skin.label.normal.textColor = Color.black;
		GUI.skin.label.fontSize = (int)(Screen.height * 0.03f);
		GUI.skin.label.fontStyle = FontStyle.Bold;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		
		//Affichage du label en haut de l'écran
		GUI.Label(new Rect(Screen.width / 2 - 105, 40, 210, 50), info);
		
		//Bouton explications
		if (GUI.Button(new Rect(Screen.width / 2 - 105, Screen.height - 50, 210, 50), "Règles du jeu"))
			afficherRegles = true;
		
		GUIJoueur();
		
		GUIEnnemi();
		
		// Drawn last so that the full-screen rules button covers everything else.
		GUIRegles();
	}
	
	void GUIJoueur() {
		// Layout scales with screen height: on a 1080-pixel screen haut is 540, largeur 378,
		// tailleTexture 108, and each of the four inventory slots is 94.5 wide.
		float haut = Screen.height/2f;
		float largeur = haut * 0.7f;
		float tailleTexture = (Screen.height - haut)/5;
		float taillePavé = largeur/4;
		
		//Texture Force qui représente l'attaque utilisant la force et l'agilité
		GUI.DrawTexture(new Rect(0, haut, taillePavé, tailleTexture), textureForce);
		GUI.DrawTexture(new Rect(largeur - taillePavé, haut, taillePavé, tailleTexture), textureAgilite);
		
		//Button attaque utilisant les éléments de force et d'agilité
		if (GUI.Button(new Rect(0, haut, largeur, tailleTexture), "5       Attaquer       5") 
			&& joueurNombreForce >= 5 
			&& joueurNombreAgilite >= 5
			&& estLeJoueur) {
			// The button call is the first operand, so the button is drawn every frame; the
			// element and turn checks only decide whether a click spends 5 Force and 5 Agilite for
			// 10 damage.
			joueurNombreForce -= 5;
			joueurNombreAgilite -= 5;
			if (pvEnnemi <= 10)
				pvEnnemi = 0;
			else
				pvEnnemi -= 10;
		}
		
		//Premier rang
		GUI.DrawTexture(new Rect(0, haut + tailleTexture, taillePavé, tailleTexture), textureFeu);
		GUI.Label(new Rect(0, haut + tailleTexture, taillePavé, tailleTexture), "" + joueurNombreFeu);
		
		GUI.DrawTexture(new Rect(taillePavé, haut + tailleTexture, taillePavé, tailleTexture), textureEau);
		GUI.Label(new Rect(taillePavé, haut + tailleTexture, taillePavé, tailleTexture), "" + joueurNombreEau);
		
		GUI.DrawTexture(new Rect(taillePavé*2, haut + tailleTexture, taillePavé, tailleTexture), textureTerre);
		GUI.Label(new Rect(taillePavé*2, haut + tailleTexture, taillePavé, tailleTexture), "" + joueurNombreTerre);
		
		GUI.DrawTexture(new Rect(taillePavé*3, haut + tailleTexture, taillePavé, tailleTexture), textureAir);
		GUI.Label(new Rect(taillePavé*3, haut + tailleTexture, taillePavé, tailleTexture), "" + joueurNombreAir);
		
		//Deuxième rang
		float largeur2 = largeur/2;
		GUI.DrawTexture(new Rect(0 + tailleTexture/2, haut + tailleTexture*2, taillePavé, tailleTexture), textureForce);
		GUI.Label(new Rect(0, haut + tailleTexture*2, largeur2, tailleTexture), "" + joueurNombreForce);
		
		GUI.DrawTexture(new Rect(largeur2 + tailleTexture/2, haut + tailleTexture*2, taillePavé, tailleTexture), textureAgilite);
		GUI.Label(new Rect(largeur2, haut + tailleTexture*2, largeur2, tailleTexture), "" + joueurNombreAgilite);
		
		//Troisème rang
		GUI.DrawTexture(new Rect(0, haut + tailleTexture*3, largeur2/2, tailleTexture), textureFeu);
		GUI.DrawTexture(new Rect(largeur2/2, haut + tailleTexture*3, largeur2/2, tailleTexture), textureForce);
		
		if (GUI.Button(new Rect(0, haut + tailleTexture*3, largeur2, tailleTexture), "10     10")
			&& joueurNombreFeu >= 10
			&& joueurNombreForce >= 10
			&& estLeJoueur) {
			// Spends 10 Feu and 10 Force for 30 damage, clamped at 0.
			joueurNombreFeu -= 10;
			joueurNombreForce -= 10;
			
			if (pvEnnemi <= 30)
				pvEnnemi = 0;
			else
				pvEnnemi -= 30;
		}
		
		GUI.DrawTexture(new Rect(largeur2, haut + tailleTexture*3, largeur2/2, tailleTexture), textureEau);
		GUI.DrawTexture(new Rect(largeur2 + largeur2/2, haut + tailleTexture*3, largeur2/2, tailleTexture), textureAgilite);
		
		if (GUI.Button(new Rect(largeur2, haut + tailleTexture*3, largeur2, tailleTexture), "10     10")
			&& joueurNombreEau >= 10
			&& joueurNombreAgilite >= 10
			&& estLeJoueur) {
			joueurNombreEau -= 10;
			joueurNombreAgilite -= 10;
			
			// Heals 20 without passing the maximum: 185 becomes 200 and 170 becomes 190, since the
			// 180 threshold matches the 200 set in Start.
			if (pvJoueur >= 180)
				pvJoueur = pvMaxJoueur;
			else
				pvJoueur += 20;
		}
		
		//Barre de vie
		float largeurBarreVie = Screen.width - Screen.height*0.9f - 40;
		// The bar's left edge is fixed and its width follows health, so it shrinks toward the
		// left; on 1920×1080 largeurBarreVie is 1920 - 972 - 40 = 908, and the bar starts at x =
		// 42 and ends at 950 at full health.
		GUI.DrawTexture(new Rect(Screen.width/2 - 10 - largeurBarreVie, 0, largeurBarreVie * pvJoueur/pvMaxJoueur, tailleTexture/2), barreVieTexture);
		
		//Nombre de vie
		GUI.Label(new Rect(Screen.width/2 - largeurBarreVie - 100 + largeurBarreVie * pvJoueur/pvMaxJoueur, 0, 100, tailleTexture/2), "" + pvJoueur);
	}
	
	/// <summary>
	/// Mirrors the player's panel on the right side, with no buttons: the enemy acts only through
	/// JeuIA.
	/// </summary>
	void GUIEnnemi () {
		float haut = Screen.height/2f;
		float largeur = haut * 0.7f;
		
		//Ennemi
		GUI.DrawTexture(new Rect(Screen.width - largeur, 0, haut, haut), ennemiFeu);
		
		float tailleTexture = (Screen.height - haut)/5;
		
		//Inventaire
		float taillePavé = largeur/4;
		
		//Premier rang
		GUI.DrawTexture(new Rect(Screen.width - largeur, haut + tailleTexture, taillePavé, tailleTexture), textureFeu);
		GUI.Label(new Rect(Screen.width - largeur, haut + tailleTexture, taillePavé, tailleTexture), "" + ennemiNombreFeu);
		
		GUI.DrawTexture(new Rect(Screen.width - largeur + taillePavé, haut + tailleTexture, taillePavé, tailleTexture), textureEau);
		GUI.Label(new Rect(Screen.width - largeur + taillePavé, haut + tailleTexture, taillePavé, tailleTexture), "" + ennemiNombreEau);
		
		GUI.DrawTexture(new Rect(Screen.width - largeur + taillePavé*2, haut + tailleTexture, taillePavé, tailleTexture), textureTerre);
		GUI.Label(new Rect(Screen.width - largeur + taillePavé*2, haut + tailleTexture, taillePavé, tailleTexture), "" + ennemiNombreTerre);
		
		GUI.DrawTexture(new Rect(Screen.width - largeur + taillePavé*3, haut + tailleTexture, taillePavé, tailleTexture), textureAir);
		GUI.Label(new Rect(Screen.width - largeur + taillePavé*3, haut + tailleTexture, taillePavé, tailleTexture), "" + ennemiNombreAir);
		
		//Deuxième rang
		float largeur2 = largeur/2;
		GUI.DrawTexture(new Rect(Screen.width - largeur + tailleTexture/2, haut + tailleTexture*2, taillePavé, tailleTexture), textureForce);
		GUI.Label(new Rect(Screen.width - largeur, haut + tailleTexture*2, largeur2, tailleTexture), "" + ennemiNombreForce);
		
		GUI.DrawTexture(new Rect(Screen.width - largeur + largeur2 + tailleTexture/2, haut + tailleTexture*2, taillePavé, tailleTexture), textureAgilite);
		GUI.Label(new Rect(Screen.width - largeur + largeur2, haut + tailleTexture*2, largeur2, tailleTexture), "" + ennemiNombreAgilite);
		
		//Barre de vie
		float largeurBarreVie = Screen.width - Screen.height*0.9f - 40;
		// Mirror of the player's bar: the right edge stays at Screen.width/2 + 10 +
		// largeurBarreVie and the left edge moves right as health falls, by 454 pixels at half
		// health on 1920×1080.
		GUI.DrawTexture(new Rect(Screen.width/2 + 10 + (pvMaxEnnemi - pvEnnemi)/pvMaxEnnemi * largeurBarreVie, 0, largeurBarreVie * pvEnnemi/pvMaxEnnemi, tailleTexture/2), barreVieTexture);
		
		//Nombre de vie
		GUI.Label(new Rect(Screen.width/2 + (pvMaxEnnemi - pvEnnemi)/pvMaxEnnemi * largeurBarreVie, 0, 100, tailleTexture/2), "" + pvEnnemi);
	}
	
	void GUIRegles () {
		//Affichage des règles
		GUI.skin.button.font = font;
		GUI.skin.button.normal.textColor = Color.black;
		// Overrides the button style set in OnGUI; since this runs after every other button in the
		// pass, only the rules button uses it.
		GUI.skin.button.fontSize = 20;
		GUI.skin.button.fontStyle = FontStyle.Bold;
		GUI.skin.button.alignment = TextAnchor.MiddleLeft;
		
		if (afficherRegles) {
			string regles = "Le but est de combattre l'ennemi dans un jeu de type bejeweled. Le fait de combiner au\n" +
					"moins 3 cases identiques à la suite (horizontalement ou verticalement) vous permet de\n" +
					"cumuler des éléments de chaque type dans votre inventaire, à gauche de l'écran. Les éléments\n" +
					"sont affichés dans cette ordre dans l'inventaire : feu, eau, terre, air, force et agilité.\n" +
					"Chaque déplacement est possible en alternant 2 cases (un clic sur la 1ère case puis un\n" +
					"clic sur la 2ème case).\n\n" +
					"Pour attaquer l'ennemi, il existe 2 possibilités en utilisant les éléments présents dans\n" +
					"votre inventaire. Le bouton 'Attaquer' utilise 5 éléments de feu et 5 éléments d'agilité.\n" +
					"Cette option attaque l'ennemi pour 10 points de vie. Les compétences sont plus efficaces.\n" +
					"Vous en avez 2 pendant ce jeu. La 1ère est 'Poing de feu' et coûte 10 feu et 10 force. Elle\n" +
					"attaque l'ennemi pour 30 points de vie. La 2ème compétence ('Brumisateur') vous permet\n" +
					"de regagner 20 points de vie en dépensant 10 eau et 10 agilité. L'ennemi a seulement\n" +
					"accès au bouton 'Attaquer'.\n\n" +
					"Vous avez chacun 200 points de vie au début de la partie. Celui qui arrive à 0 a perdu.\n\n" +
					"Bonne chance !";
			// One button covering the whole screen shows the rules, and a click on it hides them
			// until the 'Règles du jeu' button sets the flag again.
			if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), regles))
				afficherRegles = false;
		}
	}
	
}
