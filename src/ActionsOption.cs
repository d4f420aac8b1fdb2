using UnityEngine;

public class ActionsOption : MonoBehaviour {
	
	/// <summary>
	/// Colours for the hover highlight. They are set in Start, so hovering before Start runs uses
	/// default colours.
	/// </summary>
	private Color couleurEntrer;
    private Color couleurSortie;
	
	// Use this for initialization
	void Start () {
		couleurEntrer = Color.yellow;
        couleurSortie = Color.white;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseEnter(){
		// This changes the shared material, so every GUIText using that material changes colour
		// too.
		guiText.material.color = couleurEntrer;
	}
	
	void OnMouseExit(){
		guiText.material.color = couleurSortie;
	}
}
