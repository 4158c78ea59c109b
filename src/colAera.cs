using UnityEngine;

public class colAera : MonoBehaviour {
	
	private BoxCollider2D col;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Hit test of the pointer against this collider; z 10 is the depth passed to the
	/// screen-to-world conversion.
	/// </summary>
	public bool isInbox(){
		col = GetComponent<BoxCollider2D>();
		Vector3 v2 = new Vector3(Input.mousePosition.x,Input.mousePosition.y,10);
		return col.OverlapPoint(Camera.main.ScreenToWorldPoint(v2));
	}
	
}
