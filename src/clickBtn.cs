/*
 * Turns a press and release on the object into a one-shot click. Pressing shrinks the button and
 * sets action 2, and releasing after that sets 1. getAction consumes the click, restores the scale
 * and plays a sound chosen by SE_Type.
 */
using UnityEngine;

public class clickBtn : MonoBehaviour {
	/// <summary>
	/// Besides the listed values, 2 means pressed but not yet released.
	/// </summary>
	private int action; //0:null 1:click
	private float baseScale;
	private int SE_Type; //0:general 1:pen 2:eraser
	
	private SoundWork soundWork;
	// Use this for initialization
	void Start () {
		action = 0;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnMouseExit(){
		if(action==2){
			SetScale(1);
			action = 0;
		}
	}
	void OnMouseDown(){
		action = 2;
		SetScale(0.8f);
	}
	void OnMouseUp(){
		if(action==2)
			action = 1;
	}
	
	public int getAction(){
		if(action==1){
			action = 0;
			SetScale(1);

			soundWork = SoundWork.Instance;
			if(SE_Type == 1)
			{
				soundWork.playSE(SoundWork.SE_UI06);
			}
			else if(SE_Type == 2)
			{
				soundWork.playSE(SoundWork.SE_UI07);
			}
			else{
				soundWork.playSE(SoundWork.SE_E05);
			}

			
			return 1;
		}
		return 0;
	}
	
	public void setSeType(int type){
		SE_Type = type;
	}
	
	public void SetScale(float scaleRate){
		Vector3 scale = this.transform.localScale;
		// baseScale is captured on the first call, so later rates scale the original size, not the
		// current one.
		if(baseScale == 0)
			baseScale = scale.x;
		
		scale.Set(baseScale*scaleRate,baseScale*scaleRate,1);
		this.transform.localScale = scale;
	}
}
