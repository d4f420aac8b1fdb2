/*
 * On start, finds the first GUIText in the scene and, if there is one, replaces its text with a
 * fixed closing message.
 */
using UnityEngine;

public class Gagne : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
		GUIText text = (GUIText) FindObjectOfType(typeof(GUIText));
		// The check skips the assignment when the scene has no GUIText and the lookup returns
		// null.
		if (text) text.text = "Beaucoup de choses sont encore à développer :\n- 3 autres mondes (accès dans la chambre via la fenêtre pour l'air, le placard pour la terre)\n- 1 personnage principal, incarné par le joueur\n- 1 phase de crafting, permettant de créer des objets pour des compétences spéciales\n- 1 scénario sérieux\n- 1 design uniforme (c'est pas mon truc)\n\nMerci d'avoir jouer jusqu'au bout !\n\nProgrammation : Mélanie Braverel, Master 2 IVI, Octobre 2012";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
