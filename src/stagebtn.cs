/*
 * Acts as one grid cell that can be clicked. init creates a frame object and a number label next
 * to the button. Load then shows a quiz's sprite, number and frame, picking the frame from which
 * range the quiz number falls in. An out-of-range number blanks the sprite, label and frame and
 * sets thisNo to -1. SetEnabled switches the collider on or off.
 */
using UnityEngine;

public class stagebtn : clickBtn {

	Sprite questionAPic;
	SpriteRenderer rend;
	MeshRenderer rendM;
	stageFrame frame;
	public TextMesh quizNo;
	public int		thisNo;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//ロード時パラメータ準備
	public void init(){
		// Both objects are placed at offsets from this button's local position, with z pulled 0.1
		// and 0.2 closer so they draw in front. They are not made children of the button.
		GameObject stageF = (GameObject)Instantiate(Resources.Load("Prefab/frame"),
		                                            new Vector3(transform.localPosition.x,transform.localPosition.y,transform.localPosition.z-0.1f), Quaternion.identity);
		frame = stageF.GetComponent<stageFrame>();
		GameObject textPrefab = (GameObject)Instantiate(Resources.Load("Prefab/TextPrefab"),
		                                                new Vector3(transform.localPosition.x+0.4f,transform.localPosition.y-0.18f,transform.localPosition.z-0.2f), Quaternion.identity);
		quizNo = textPrefab.GetComponent<TextMesh>();
		thisNo = -1;
	}
	//クイズNo、クイズ画像を指定して、ロード
	public void  Load(int no,Sprite quizSprite){
		rend = GetComponent<SpriteRenderer>();
		if(no <Define.ALL_QUIZ_NUM){
			// The label is 1-based.
			quizNo.text = (no + 1).ToString();
			int frame_type = 0;
			questionAPic = quizSprite;
			// Thresholds are checked from the highest down, so a quiz takes the frame of the
			// highest range it has reached.
			if(no >= Define.ST_QUIZ_20_NUM){
				frame_type = 3;
			}else if(no >= Define.ST_QUIZ_15_NUM){
				frame_type = 2;
			}else if(no >= Define.ST_QUIZ_10_NUM){
				frame_type = 1;
			}
			else frame_type =0;
			rend.sprite = questionAPic;
			frame.Load(frame_type);
			thisNo = no;
		}
		else{
			quizNo.text = string.Empty;
			rend.sprite = null;
			// Frame type 4 clears the frame sprite.
			frame.Load(4);
			thisNo = -1;
		}
	}
	public void SetEnabled(bool enableF){
		GetComponent<BoxCollider2D>().enabled = enableF;
	}
}
