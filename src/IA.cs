using UnityEngine;

/// <summary>
/// A plain class, not a MonoBehaviour, so Unity never calls Start or Update here. It expects an 8×8
/// grid where every cell has a CaseBehaviour.
/// </summary>
public class IA {
	
	const int nbColonnes = 8;
	const int nbLignes = 8;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	/// <summary>
	/// This returns {row, col, row2, col2} for the first swap that makes three in a line, or null
	/// if no swap is found. Patterns are tried in a fixed order: row pairs, column pairs, then the
	/// gap patterns.
	/// </summary>
	public int[] Jouer(GameObject[,] grille){
		
		// Renvoie la position src et la position dst (x, y, x2, y2) sous forme de tableau de 4 entiers
		int[] jeu = new int[4];
		string caseSource  = string.Empty;
		string caseDest = string.Empty;
		string caseAlignee = string.Empty;
		
		// Test des lignes
		for (int i = 0; i < nbLignes; i++){
			for (int j = 0; j < nbColonnes; j++){
				if (caseSource.Equals(string.Empty)){
					// This starts a new run with the first tile of the row. A pair is tested once
					// the next tile matches it.
					caseSource = getCase(grille[i, j]).typeCase;
					continue;
				}
				
				caseDest = getCase(grille[i, j]).typeCase;
				// Test avec deux symboles côte à côté
				if (caseSource.Equals(caseDest)){
					// Test à gauche du symbole
					if (i > 0 && j > 1){
						caseAlignee = getCase(grille[i-1, j-2]).typeCase;
						if (caseAlignee.Equals(caseSource)){
							jeu[0] = i-1;
							jeu[1] = j-2;
							jeu[2] = i;
							jeu[3] = j-2;
							return jeu;
						}
					}
					
					// Test à la diagonale bas-gauche du symbole
					if (i < nbColonnes-1 && j > 1){
						caseAlignee = getCase(grille[i+1, j-2]).typeCase;
						if (caseAlignee.Equals(caseSource)){
							jeu[0] = i+1;
							jeu[1] = j-2;
							jeu[2] = i;
							jeu[3] = j-2;
							return jeu;
						}
					}
					
					// Test à la diagonale haut-gauche du symbole
					if (i > 0 && j < nbLignes-1){
						caseAlignee = getCase(grille[i-1, j+1]).typeCase;
						if (caseAlignee.Equals(caseSource)){
							jeu[0] = i-1;
							jeu[1] = j+1;
							jeu[2] = i;
							jeu[3] = j+1;
							return jeu;
						}
					}
					
					// Test à la diagonale bas-droite du symbole
					if (i < nbColonnes-1 && j < nbLignes-1){
						caseAlignee = getCase(grille[i+1, j+1]).typeCase;
						if (caseAlignee.Equals(caseSource)){
							jeu[0] = i+1;
							jeu[1] = j+1;
							jeu[2] = i;
							jeu[3] = j+1;
							return jeu;
						}
					}
					
					// Test à droite du symbole
					if (j < nbLignes-2){
						// The pair is at j-1 and j. Moving the tile at j+2 into j+1 completes the
						// three.
						caseAlignee = getCase(grille[i, j+2]).typeCase;
						if (caseAlignee.Equals(caseSource)){
							jeu[0] = i;
							jeu[1] = j+2;
							jeu[2] = i;
							jeu[3] = j+1;
							return jeu;
						}
					}
					
					// Test à gauche du symbole
					if (j > 2){
						// The tile at j-3 moves into j-2, just before the pair.
						caseAlignee = getCase(grille[i, j-3]).typeCase;
						if (caseAlignee.Equals(caseSource)){
							jeu[0] = i;
							jeu[1] = j-3;
							jeu[2] = i;
							jeu[3] = j-2;
							return jeu;
						}
					}
				}
				caseSource = caseDest;
				continue;
			}
			// Resetting at the end of each row stops a pair from spanning the wrap to the next
			// row.
			caseSource = string.Empty;
		}
		
		// Test des colonnes
		for (int i = 0; i < nbColonnes; i++){
			for (int j = 0; j < nbLignes; j++){
				if (caseSource.Equals(string.Empty)){
					caseSource = getCase(grille[j, i]).typeCase;
					continue;
				}
				
				caseDest = getCase(grille[j, i]).typeCase;
				// Test avec deux symboles côte à côté
				if (caseSource.Equals(caseDest)){
					// Test au dessus
					if (i > 0 && j > 1){
						caseAlignee = getCase(grille[j-2, i-1]).typeCase;
						if (caseAlignee.Equals(caseSource)){
							jeu[0] = j-2;
							jeu[1] = i-1;
							jeu[2] = j-2;
							jeu[3] = i;
							return jeu;
						}
					}
					
					// Test dans la diagonale gauche du symbole
					if (i < nbColonnes-1 && j > 1){
						caseAlignee = getCase(grille[j-2, i+1]).typeCase;
						if (caseAlignee.Equals(caseSource)){
							jeu[0] = j-2;
							jeu[1] = i+1;
							jeu[2] = j-2;
							jeu[3] = i;
							return jeu;
						}
					}
					
					// Test dans la diagonale haut du symbole
					if (i > 0 && j < nbLignes-1){
						caseAlignee = getCase(grille[j+1, i-1]).typeCase;
						if (caseAlignee.Equals(caseSource)){
							jeu[0] = j+1;
							jeu[1] = i-1;
							jeu[2] = j+1;
							jeu[3] = i;
							return jeu;
						}
					}
					
					// Test dans la diagonale bas du symbole
					if (i < nbColonnes-1 && j < nbLignes-1){
						caseAlignee = getCase(grille[j+1, i+1]).typeCase;
						if (caseAlignee.Equals(caseSource)){
							jeu[0] = j+1;
							jeu[1] = i+1;
							jeu[2] = j+1;
							jeu[3] = i;
							return jeu;
						}
					}
					
					// Test au dessous
					if (j < nbLignes-2){
						caseAlignee = getCase(grille[j+2, i]).typeCase;
						if (caseAlignee.Equals(caseSource)){
							jeu[0] = j+2;
							jeu[1] = i;
							jeu[2] = j+1;
							jeu[3] = i;
							return jeu;
						}
					}
					
					// Test au dessus du symbole
					if (j > 2){
						caseAlignee = getCase(grille[j-3, i]).typeCase;
						if (caseAlignee.Equals(caseSource)){
							jeu[0] = j-3;
							jeu[1] = i;
							jeu[2] = j-2;
							jeu[3] = i;
							return jeu;
						}
					}
				}
				caseSource = caseDest;
				continue;
			}
			caseSource = string.Empty;
		}
		
		// Test de la configuration verticale paire
		for (int i = 0; i < nbColonnes; i++){
			// This is the gap pattern: equal tiles two cells apart with a different tile between
			// them. A matching neighbour moved into the middle cell completes the line.
			for (int j = 0; j < nbLignes-2; j++){
				caseSource = getCase(grille[i, j]).typeCase;
				caseDest = getCase(grille[i, j+2]).typeCase;
				
				if (caseSource.Equals(caseDest)){
					// Test dans la diagonale gauche du symbole
					if (i > 0){
						caseAlignee = getCase(grille[i-1, j+1]).typeCase;
						if (caseAlignee.Equals(caseSource)){
							jeu[0] = i-1;
							jeu[1] = j+1;
							jeu[2] = i;
							jeu[3] = j+1;
							return jeu;
						}
					}
					// Test dans la diagonale droite du symbole
					if (i < nbColonnes-1){
						caseAlignee = getCase(grille[i+1, j+1]).typeCase;
						if (caseAlignee.Equals(caseSource)){
							jeu[0] = i+1;
							jeu[1] = j+1;
							jeu[2] = i;
							jeu[3] = j+1;
							return jeu;
						}
					}
				}
			}
		}
		
		// Test de la configuration verticale paire
		for (int i = 0; i < nbLignes; i++){
			for (int j = 0; j < nbColonnes-2; j++){
				caseSource = getCase(grille[j, i]).typeCase;
				caseDest = getCase(grille[j+2, i]).typeCase;
				
				if (caseSource.Equals(caseDest)){
					// Test dans la diagonale haut du symbole
					if (i > 0){
						caseAlignee = getCase(grille[j+1, i-1]).typeCase;
						if (caseAlignee.Equals(caseSource)){
							jeu[0] = j+1;
							jeu[1] = i-1;
							jeu[2] = j+1;
							jeu[3] = i;
							return jeu;
						}
					}
					// Test dans la diagonale bas du symbole
					if (i < nbLignes-1){
						caseAlignee = getCase(grille[j+1, i+1]).typeCase;
						if (caseAlignee.Equals(caseSource)){
							jeu[0] = j+1;
							jeu[1] = i+1;
							jeu[2] = j+1;
							jeu[3] = i;
							return jeu;
						}
					}
				}
			}
		}
		return null;
	}
	
	private CaseBehaviour getCase(GameObject caseObject){
		// This throws if a cell is null or has no CaseBehaviour.
		return (CaseBehaviour) caseObject.GetComponent(typeof(CaseBehaviour));
	}
}
