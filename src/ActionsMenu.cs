using UnityEngine;

public class ActionsMenu : MonoBehaviour {
	/// <summary>
	/// The value "Quitter" quits the application. Any other value is loaded as a scene name, so it
	/// must match a scene in the build settings.
	/// </summary>
	public string niveauSuivant = "Quitter";

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// This fires only when the button is released over the same collider it was pressed on.
	/// </summary>
	void OnMouseUp(){
		if (niveauSuivant == "Quitter")
			Application.Quit ();
		else
			Application.LoadLevel(niveauSuivant);
	}
}
