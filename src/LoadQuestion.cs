/*
 * Loads a question sprite and its answer sprite by index, then reads them one grid cell at a time.
 * getQpic must run first, because it sets both sprites and baseSize, the pixel pitch of one cell.
 */
using UnityEngine;

public class LoadQuestion : MonoBehaviour {
	private int baseSize;

	private Sprite questionPic;
	private Sprite answerPic;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	//問題番号を渡してその画像を検索
	public void getQpic(int no) {
		
		questionPic =  Resources.Load<Sprite>(Define.Question_list[no]);
		answerPic =  Resources.Load<Sprite>(Define.QuestionA_list[no]);
		
		// Higher indexes get smaller cells; for an index at or above ST_QUIZ_20_NUM, cell (2,1)
		// samples pixel (6,3).
		if (no >= Define.ST_QUIZ_20_NUM) {
			baseSize = 3;
		} else if (no >= Define.ST_QUIZ_15_NUM) {
			baseSize = 4;
		} else if (no >= Define.ST_QUIZ_10_NUM) {
			baseSize = 6;
		} else {
			baseSize = 12;
		}
	}
	
	public bool getPixel(int x, int y) {
		Color col = questionPic.texture.GetPixel(x*baseSize,y*baseSize);
		//真っ白ならマス無し
		if(col.r + col.g + col.b > 2.0f) {
			return false;
		}
		return true;
	}
	
	public Color getAnsPixel(int x, int y) {
		Color col = answerPic.texture.GetPixel(x*baseSize,y*baseSize);
		return col;
	}
}
