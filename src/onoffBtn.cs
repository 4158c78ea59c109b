using UnityEngine;

/// <summary>
/// Toggle button; state stays false until setState is first called.
/// </summary>
public class onoffBtn : clickBtn {
	public Sprite onPic, offPic; //on off picture 

	private bool onoff; //true on false off
	private SpriteRenderer rend; //btn picture

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public bool getState(){
		return onoff;
	}
	public void setState(bool state){
		// The renderer is fetched here since Start is empty, so setState works before the first
		// frame.
		rend = GetComponent<SpriteRenderer>();
		if(state){
			onoff = true;
			rend.sprite = onPic;
		}else{
			onoff = false;
			rend.sprite = offPic;
		}
	}
	public void setOnoff(){
		if(!onoff) setState(true);
		else 	   setState(false);
	}
}
