/*
 * Shows one of four frame sprites on this object's SpriteRenderer, chosen by type. The four
 * sprites are loaded on the first call to Load and reused after that.
 */
using UnityEngine;

public class stageFrame : MonoBehaviour {

	SpriteRenderer rend;
	Sprite[] frameAPic;
	string[]  frame_list = new string[]{
		"Img/Frame_5_big",
		"Img/Frame_10_big",
		"Img/Frame_15_big",
		"Img/Frame_20_big"
	};
	bool	initF;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//各フレームの画像処理
	public void Load(int type){
		rend = GetComponent<SpriteRenderer>();
		if(!initF){
			frameAPic = new Sprite[4];
			for(int i=0;i<4;i++){
				frameAPic[i] = Resources.Load<Sprite>(frame_list[i]);
			}
			initF = true;
		}
		// Types 0 to 3 pick a frame; 4 or higher clears the sprite.
		if(type <4){
			rend.sprite = frameAPic[type];
		}
		else{
			rend.sprite = null;
		}
	}
}
