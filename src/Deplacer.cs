/*
 * Moves the object with the arrow keys and logs collisions with anything not named "Sol". It also
 * shows a full-screen help button until that button is clicked.
 */
using UnityEngine;

public class Deplacer : MonoBehaviour {

	private float vitesseTranslation;
	private float vitesseRotation;
	
	public Font font;
	
	private bool afficherGUI;
	
	// Use this for initialization
	void Start () {
		vitesseTranslation = 1;
		vitesseRotation = 50;
		
		afficherGUI = true;
	}
	
	// Update is called once per frame
	void Update () {
		// Scaling by Time.deltaTime makes speeds per second, here 1 unit per second forward and 50
		// degrees per second turning, whatever the frame rate.
		if (Input.GetKey(KeyCode.UpArrow)) transform.Translate(Vector3.forward * vitesseTranslation * Time.deltaTime);
		if (Input.GetKey(KeyCode.DownArrow)) transform.Translate(Vector3.back * vitesseTranslation * Time.deltaTime);
		if (Input.GetKey(KeyCode.LeftArrow)) transform.Rotate(Vector3.down * vitesseRotation * Time.deltaTime);
		if (Input.GetKey(KeyCode.RightArrow)) transform.Rotate(Vector3.up * vitesseRotation * Time.deltaTime);
	}
	
	void OnCollisionEnter (Collision col){
		if (!col.collider.gameObject.name.Equals("Sol")) Debug.Log("touche");
    }
	
	void OnCollisionExit (Collision col){
		Debug.Log ("non touche");
	}
	
	void OnGUI(){
		if (afficherGUI){
			GUI.skin.button.font = font;
			GUI.skin.button.normal.textColor = Color.white;
			// The font size is 5% of the screen height, for example 36 on a screen 720 pixels
			// high.
			GUI.skin.button.fontSize = (int)(Screen.height * 0.05f);
			GUI.skin.button.fontStyle = FontStyle.Bold;
			GUI.skin.button.alignment = TextAnchor.MiddleCenter;
			if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), "Pour vous déplacer, utilisez les flèches directionnelles\nDéplacez vous vers la lampe\nCliquez pour enlever l'aide")){
				afficherGUI = false;
			}
		}
	}
}
