using UnityEngine;

public class startTemp : MonoBehaviour {


	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// This scene only forwards to the title, on its first Update.
		Application.LoadLevel("title");
	}
}
