/*
 * One puzzle grid cell. It holds the solution bit (data), the mark shown (state) and the tool mode
 * the board last pushed. setRender commits a tool stroke and setTempRender previews one, each
 * gated by checkModeState or checkClearState. isCorrect compares the mark against the solution,
 * and setStaticPin locks the cell.
 */
using UnityEngine;

public class cell : MonoBehaviour {
	public GameObject tempState;
	public GameObject tempBase;
	public GameObject tempNo;
	public GameObject checkOn;
	public GameObject checkFrame;

	public Sprite[] cell_state_pic; //cell sprite pic array

	private int state; // 0:blank 1:pen 2:pin 3:memo
	private int data; //false:0 true:1
	private int mode;	//0-3 for(0blank 1:pen 2:pin 3:memo)
	/// <summary>
	/// Set to 1 only by setStaticPin; while it is 1, setRenderForce, setRender, setRenderRev and
	/// setTempRender return with no change.
	/// </summary>
	private int notWork;
	
	//OBJ
	private SpriteRenderer rend;
	private SpriteRenderer rendTemp;
	private BoxCollider2D col;
	private TextMesh tempNoText;


	// Use this for initialization
	void Start () {
		state = 0;
		data = 0;
		mode = 0;
		notWork = 0;
		
		
		rend = GetComponent<SpriteRenderer>();
		rendTemp = tempState.GetComponent<SpriteRenderer>();
		col = GetComponent<BoxCollider2D>();
		tempNoText = tempNo.GetComponent<TextMesh>();
		
		tempBase.SetActive(false);
		checkOn.SetActive(false);
		checkFrame.SetActive(false); 
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Only raises data to 1; zero or negative input leaves an earlier 1 in place, so this cannot
	/// reset the solution.
	/// </summary>
	public void SetData(int check){
		if(check>0){
			data = 1;
		}
	}
	
	public void SetCheckOn(bool flag){
		checkOn.SetActive(flag);
	}
	
	public void SetCheckFrame(bool flag){
		checkFrame.SetActive(flag);
	}
	
	public int GetData(){
		return data;
	}
	
	public int GetState(){
		return state;
	}
		
	public void OnMouseDown () {	
	}
	
	public void OnMouseEnter () {
		if(Input.GetMouseButton(0)){
		}
	}
	
	public void setPen(){
		mode = 1;
	}
	public void setMemo(){
		mode = 3;
	}
	public void setPin(){
		mode = 2;
	}
	public void setClear(){
		mode = 0;
	}
	
	/// <summary>
	/// Applies a state with no tool rules, though still not on a locked cell; stateType must be a
	/// valid index into cell_state_pic.
	/// </summary>
	public void setRenderForce(int stateType){
		if(notWork == 1) return;
		rend.sprite = cell_state_pic[stateType];
		state = stateType;
	}
	
	/// <summary>
	/// pen 0 empties the cell, 1 applies the mode if checkModeState allows, 2 erases if
	/// checkClearState allows; in every case the preview sprite, number and base are cleared
	/// afterwards.
	/// </summary>
	public void setRender(int pen){
		if(notWork == 1) return;
		
		if(pen == 0){
			rend.sprite = null;
			state = 0;
		}else if(pen == 1){
			if(checkModeState()){
				rend.sprite = cell_state_pic[mode];
				state = mode;
			}
		}else if(pen == 2){
			if(checkClearState()){
				rend.sprite = null;
				state = 0;
			}
		}

		rendTemp.sprite = null;
		tempNoText.text = null;
		tempBase.SetActive(false);
	}
	
	public void setStaticPin(){
		notWork = 1;
		rend.sprite = cell_state_pic[2];
	}
	
	public void setClearWork(Color maskColor){
		// Index 4 is the sprite after the four state sprites, tinted with maskColor; state and
		// notWork stay as they were.
		rend.sprite = cell_state_pic[4];
		rend.color = maskColor;
	}

	public void setRenderRev(){
		if(notWork == 1) return;
		if(checkModeState()){
			rend.sprite = cell_state_pic[mode];
			state = mode;
		}else{
			rend.sprite = null;
			state = 0;
		}
		
		rendTemp.sprite = null;
		tempNoText.text = null;
		tempBase.SetActive(false);
	}
	
	/// <summary>
	/// Only the preview layer changes here, showing the stroke's sequence number no; state is
	/// untouched until setRender or setRenderRev.
	/// </summary>
	public void setTempRender(int pen,int no){
		if(notWork == 1) return;
		if(pen == 0){
			rendTemp.sprite = cell_state_pic[0];
			
			tempNoText.text = null;
			tempBase.SetActive(false);
		}else if(pen == 1){
			if(checkModeState()){
				rendTemp.sprite = cell_state_pic[mode];
				tempNoText.text = no.ToString();
				tempBase.SetActive(true);
			}
		}else if(pen == 2){
			if(checkClearState()){
				rendTemp.sprite = null;
				tempNoText.text = no.ToString();
				tempBase.SetActive(true);	
			}
		}
		
	}
	
	public bool isInbox(){
		Vector3 v2 = new Vector3(Input.mousePosition.x,Input.mousePosition.y, 0);
		return col.OverlapPoint(Camera.main.ScreenToWorldPoint(v2));
	}
	
	/// <summary>
	/// A mode may mark only a blank or memo cell, and only one that differs from it. E.g. pen (1)
	/// on memo (3) gives true, pin on pen gives false, pen on pen gives false.
	/// </summary>
	private bool checkModeState(){
		if(mode != state){
			switch(state){
				case 0:
				case 3:
					return true;
				case 1:
				case 2:
					return false;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Erasing is allowed on a cell holding the current mode's own mark or already blank; e.g. in
	/// pen mode a pinned cell stays.
	/// </summary>
	private bool checkClearState(){
		if(mode == state)
			return true;
		
		if(state == 0)
			return true;
			
		return false;
	}
	
	public void SetScale(float scaleRate){
		Vector3 scale = this.transform.localScale;
		scale.Set(scaleRate,scaleRate,1);
		this.transform.localScale = scale;
	}
	
	/// <summary>
	/// Filled solution cells must hold the pen mark, and empty ones anything but pen, so pins and
	/// memos count as correct on empty cells.
	/// </summary>
	public bool isCorrect(){
		
		if(data == 1 && state == 1)
			return true;
		
		if(data == 0 && state != 1)
			return true;
		
		return false;
	}
	
	/// <summary>
	/// Moves by an offset relative to the current local position; z is kept.
	/// </summary>
	public void movePos(float x,float y){
		Vector3 pos = this.transform.localPosition;
		pos.Set(pos.x + x,pos.y + y, pos.z);
		this.transform.localPosition = pos;
	}
}
