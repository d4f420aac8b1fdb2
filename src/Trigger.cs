using UnityEngine;

public class Trigger : MonoBehaviour {
	
	
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider autre){
		// Any collider entering this trigger, whatever its tag, opens the battle scene.
		Debug.Log("trigger");
		Application.LoadLevel("bejeweled");
	}
}
