using UnityEngine;

public class firework : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Called from an animation event, so the effect object removes itself when the clip ends.
	/// </summary>
	void OnAnimationFinish () {
		Destroy(gameObject);
	}
}
