/*
 * A two-image toggle button. Start creates the sprite array and finds the renderer and collider,
 * so it must run before any setup call. One setup call (SetPen, SetMemo, SetPin or SetSwitch)
 * loads an off/on sprite pair, marks the button ready and sets its first state. SetOn, SetOff and
 * SetRev then swap the sprite and tint, and isInbox reports a left-button release over the
 * collider; before setup they all do nothing.
 */
using UnityEngine;

public class GameBtn : MonoBehaviour {
	//ボタン描画用
	private Sprite[] pic;//ボタンをタッチするたびに切り替わる画像。2枚
	private int state;//ボタンの状態。オフ/オン　0/1

	//ボタンの基本データ
	private bool initF;
	private SpriteRenderer rend;//画像オブジェ
	private BoxCollider2D col;

	// Use this for initialization
	void Start () {
		//初期値
		pic = new Sprite[2];
		initF = false;
		
		rend = gameObject.GetComponent<SpriteRenderer>();
		col = gameObject.GetComponent<BoxCollider2D>();
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	//外部から呼ばれる--------------------------
	//1⇔0 on off切り替え
	public void SetRev() {
		// SetRev treats any state other than 1 as off, so the first flip from 0 turns the button
		// on.
		if(state == 1) {
			SetOff();
		} else {
			SetOn();
		}
	}
	
	public void SetOn() {
		if (!initF) { return; }//初期化が遅れて実際に使える状態のみ
		state = 1;
		rend.sprite = pic[1];
		rend.color = new Color(1.0f,1.0f,1.0f,1.0f);
	}
	//0
	public void SetOff() {
		if (!initF) { return; }
		state = 0;
		rend.sprite = pic[0];
		// The off image is drawn at half brightness, which dims it; the on image uses full white,
		// which shows the sprite unchanged.
		rend.color = new Color(0.5f,0.5f,0.5f,1.0f);
	}
	
	//getterやらsetterやらで行数を多くする程だろうか
	public int GetState() {
		return state;
	}
	
	//チェックしやすいように各ボタン用に名前を分けておく
	public void SetPen() {
		pic[0] = Resources.Load<Sprite>("Img/btn_draw_off");
		pic[1] = Resources.Load<Sprite>("Img/btn_draw_on");
		initF = true;
		// Only the pen button starts on; the other three start off.
		SetOn();
	}
	
	public void SetMemo() {
		pic[0] = Resources.Load<Sprite>("Img/btn_memo_off");
		pic[1] = Resources.Load<Sprite>("Img/btn_memo_on");
		initF = true;
		SetOff();
	}
	
	public void SetPin() {
		pic[0] = Resources.Load<Sprite>("Img/btn_marker_off");
		pic[1] = Resources.Load<Sprite>("Img/btn_marker_on");
		initF = true;
		SetOff();
	}
	
	public void SetSwitch() {
		pic[0] = Resources.Load<Sprite>("Img/btn_console_off");
		pic[1] = Resources.Load<Sprite>("Img/btn_console_on");
		initF = true;
		SetOff();
	}
	
	//マウスカーソルが触れているかどうか
	//コライダーで当たり判定取るとめんどくさいのにしかならないから自前で
	//離したときだけ使用するようにmouseButtonUPを使用
	public bool isInbox() {
		//こんなのにしたくはなかったが不本意に出来てしまう
		if(!initF) { //初期化が遅れた場合使用しない
			return false;
		}
		
		// GetMouseButtonUp is true only in the frame of release, so this must be polled every
		// frame to catch a click.
		if (Input.GetMouseButtonUp(0)) {		// 左クリックが離されたとき
			return col.OverlapPoint(Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,10.0f)));//10代入はBoxで使うだけ不要
		}
		return false;
	}
}
