/*
 * Shows one clue number as a sprite. setNum loads the matching image from resources and records
 * the value, while setBlue and setNomal tint it, with setNomal choosing the tint by that value.
 */
using UnityEngine;

public class num_cell : MonoBehaviour {
	public Sprite num_pic; //number sprite
	
	private SpriteRenderer rend;
	/// <summary>
	/// Last value given to setNum; setNomal reads it to pick green for 10 and up, white below.
	/// </summary>
	public int numData;
	// Use this for initialization
	void Start () {
		rend = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void setBlue(){
		// RGB 0, 153, 255 out of 255, the color checkWork gives clues of a solved line.
		rend.color = new Color(0,             153.0f/255.0f,255.0f/255.0f,1.00f);
	}
	
	public void setNomal(){
		//different color from rank
		if(numData >= 10)
			rend.color = new Color(102.0f/255.0f,255.0f/255.0f,51.0f/255.0f,1.00f);
		else
			rend.color = new Color(255.0f/255.0f, 255.0f/255.0f,255.0f/255.0f,1.00f);
	}
	
	/// <summary>
	/// Each value 0 to 20 maps to a two-digit file name, e.g. 7 to game_num07; in every case
	/// numData is stored and the color reset.
	/// </summary>
	public void setNum(int num){
		switch(num){
			case 0:
					num_pic = Resources.Load<Sprite>("Img/src/game_num00");
				break;
			case 1:
					num_pic = Resources.Load<Sprite>("Img/src/game_num01");
				break;
			case 2:
					num_pic = Resources.Load<Sprite>("Img/src/game_num02");
				break;
			case 3:
					num_pic = Resources.Load<Sprite>("Img/src/game_num03");
				break;
			case 4:
					num_pic = Resources.Load<Sprite>("Img/src/game_num04");
				break;
			case 5:
					num_pic = Resources.Load<Sprite>("Img/src/game_num05");
				break;
			case 6:
					num_pic = Resources.Load<Sprite>("Img/src/game_num06");
				break;
			case 7:
					num_pic = Resources.Load<Sprite>("Img/src/game_num07");
				break;
			case 8:
					num_pic = Resources.Load<Sprite>("Img/src/game_num08");
				break;
			case 9:
					num_pic = Resources.Load<Sprite>("Img/src/game_num09");
				break;
			case 10:
					num_pic = Resources.Load<Sprite>("Img/src/game_num10");
				break;
			case 11:
					num_pic = Resources.Load<Sprite>("Img/src/game_num11");
				break;
			case 12:
					num_pic = Resources.Load<Sprite>("Img/src/game_num12");
				break;
			case 13:
					num_pic = Resources.Load<Sprite>("Img/src/game_num13");
				break;
			case 14:
					num_pic = Resources.Load<Sprite>("Img/src/game_num14");
				break;
			case 15:
					num_pic = Resources.Load<Sprite>("Img/src/game_num15");
				break;
			case 16:
					num_pic = Resources.Load<Sprite>("Img/src/game_num16");
				break;
			case 17:
					num_pic = Resources.Load<Sprite>("Img/src/game_num17");
				break;
			case 18:
					num_pic = Resources.Load<Sprite>("Img/src/game_num18");
				break;
			case 19:
					num_pic = Resources.Load<Sprite>("Img/src/game_num19");
				break;
			case 20:
					num_pic = Resources.Load<Sprite>("Img/src/game_num20");
				break;
			// Values outside 0 to 20 leave the sprite empty, but numData still records them.
			default:
				num_pic = null;
				break;
		}
		rend.sprite = num_pic;
		numData = num;
		setNomal();
	}
	
	/// <summary>
	/// Removes only the sprite; numData and the color stay.
	/// </summary>
	public void clear(){
		rend.sprite = null;
	}
	
	/// <summary>
	/// Sets absolute x and y scale and keeps z at 1.
	/// </summary>
	public void SetScale(float scaleRate){
		Vector3 scale = this.transform.localScale;
		scale.Set(scaleRate,scaleRate,1);
		this.transform.localScale = scale;
	}
}
