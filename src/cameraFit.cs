/*
 * Sets a fullscreen resolution at startup from the screen's aspect ratio and, on tall screens,
 * matches the camera's orthographic size to the new height.
 */
using UnityEngine;

public class cameraFit : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Camera camera = gameObject.GetComponent<Camera>();
		int appropriateWidth,appropriateHeight;
		float aspectRatio = (float)Screen.height / Screen.width;

		if( aspectRatio > 1 ){
			appropriateWidth = 640;
			appropriateHeight = (int)(640.0f * aspectRatio);
			Screen.SetResolution(appropriateWidth ,appropriateHeight ,true);
			// Example: a 1080x1920 screen gives aspect 1.777…, height (int)(640*1.777…) = 1137 and
			// orthographic size 1137/200 = 5.685.
			camera.orthographicSize = appropriateHeight/ 200.0f;
			
		}else{
			appropriateWidth = Screen.width;
			appropriateHeight = 800;
			Screen.SetResolution(appropriateWidth ,appropriateHeight,true);
		}

	}
	
	// Update is called once per frame
	void Update () {
	}
}
