/*
 * A grid cell that lights a halo on hover and click, reports its position to the "Grille" object
 * when a click selects it, and animates moves started by Move. Move records the start position,
 * offsets and duration, and Update then eases the cell along them. At the end of that time it
 * snaps to the exact target. Selectionner and Deselectionner set the same selection state that
 * clicks toggle.
 */
using UnityEngine;

public class CaseBehaviour : MonoBehaviour {
	
	private bool caseSelectionnee;
	public string typeCase;
	
	private bool hasToMove;
	private bool moving;
	
	private float initialX;
	private float initialY;
	private float initialZ;
	
	private float toMoveX;
	private float toMoveY;
	private float toMoveZ;
	
	private float moveTime;
	private float startTime;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (moving){
			float timePassed = Time.time - startTime;
			
			// The offset grows as (sin(-π/2 + πt/T)+1)/2 of the distance. It is 0 at t=0, half at
			// t=T/2 and full at t=T.
			float newX = initialX + (Mathf.Sin(-Mathf.PI/2 + timePassed * Mathf.PI / moveTime)+1)*toMoveX/2;
			float newY = initialY + (Mathf.Sin(-Mathf.PI/2 + timePassed * Mathf.PI / moveTime)+1)*toMoveY/2;
			// Cosine is 0 at both ends and peaks at toMoveZ mid-move, so the cell lifts in z and
			// comes back.
			float newZ = initialZ + Mathf.Cos(-Mathf.PI/2 + timePassed * Mathf.PI / moveTime)*toMoveZ;
			
			transform.position = new Vector3(newX, newY, newZ);
			
			if (timePassed >= moveTime){
				moving = false;
				transform.position = new Vector3(initialX + toMoveX, initialY + toMoveY, initialZ);
				toMoveX = 0;
				toMoveY = 0;
				toMoveZ = 0;
			}
				
		}
	}
	
	void OnMouseDown(){
		if (!caseSelectionnee){
			((Behaviour) gameObject.GetComponent("Halo")).enabled = true;
			caseSelectionnee = true;
			GameObject grille = GameObject.Find("Grille");
			grille.SendMessage("SelectionCase", transform.position);
		}
		else {
			((Behaviour) gameObject.GetComponent("Halo")).enabled = false;
			caseSelectionnee = false;
		}
		
	}
	
	
	void OnMouseEnter(){
		((Behaviour) gameObject.GetComponent("Halo")).enabled = true;
	}
	
	void OnMouseExit(){
		if (!caseSelectionnee){
			((Behaviour) gameObject.GetComponent("Halo")).enabled = false;
		}
	}
	
	public void Move(float dX, float dY, float dZ, float time){
		moving = true;
		toMoveX = dX;
		toMoveY = dY;
		toMoveZ = dZ;
		
		initialX = transform.position.x;
		initialY = transform.position.y;
		initialZ = transform.position.z;
		
		moveTime = time;
		startTime = Time.time;
		
	}
	
	public void Selectionner(){
		((Behaviour) gameObject.GetComponent("Halo")).enabled = true;
		caseSelectionnee = true;
	}
	
	public void Deselectionner(){
		((Behaviour) gameObject.GetComponent("Halo")).enabled = false;
		caseSelectionnee = false;
	}
}
