/*
 * Drives a confirmation popup. Each frame it polls its close and start buttons: close hides the
 * popup, and start clears the ContinueF flag and loads the main5_5 scene. setQuiz fills in the
 * picture and a name text whose scale shrinks as it gets longer.
 */
using UnityEngine;

public class checkMenu : MonoBehaviour {

	public GameObject btn_close;
	public GameObject btn_start;
	
	public GameObject quizPic;
	public TextMesh quizName;
	
	private clickBtn closeBtn;
	private clickBtn startBtn;

	// Use this for initialization
	void Start () {
		closeBtn = btn_close.GetComponent<clickBtn>();
		startBtn = btn_start.GetComponent<clickBtn>();

		string lang = Application.systemLanguage.ToString();
		if(lang!="Japanese"){
			SpriteRenderer rend = btn_start.GetComponent<SpriteRenderer>();
			rend.sprite = Resources.Load<Sprite>("Img/english/btn_gamestart_on_en");
			
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if(closeBtn.getAction()==1){
			gameObject.SetActive(false);
		}
		
		if(startBtn.getAction()==1){
			PlayerPrefs.SetInt("ContinueF",0);
			Application.LoadLevel("main5_5");
		}
		
	}
	public void setQuiz(Sprite pic,string text,bool clearF){
		if(clearF){
			// With clearF the picture is drawn at 6.5 times scale, otherwise at unit scale.
			quizPic.transform.localScale = new Vector3(6.5f,6.5f,1);
		}else{
			quizPic.transform.localScale = new Vector3(1,1,1);
		}
		
		//image change
		SpriteRenderer rend = quizPic.GetComponent<SpriteRenderer>();
		rend.sprite = pic;
		
		//text change
		quizName.text = text;
		
		string lang = Application.systemLanguage.ToString();
		if(lang!="Japanese"){
			// Longer names get smaller text; e.g. a 20-character non-Japanese name passes >15 but
			// not >24, so it scales to 0.06. Japanese names use tighter length limits.
			if(text.Length>32){
				quizName.transform.localScale = new Vector3(0.04f,0.04f,1);
			}else if(text.Length>24){
				quizName.transform.localScale = new Vector3(0.05f,0.05f,1);
			}else if(text.Length>15){
				quizName.transform.localScale = new Vector3(0.06f,0.06f,1);
			}else{
				quizName.transform.localScale = new Vector3(0.08f,0.08f,1);
			}
		}else{
			if(text.Length>14){
				quizName.transform.localScale = new Vector3(0.05f,0.05f,1);
			}else if(text.Length>10){
				quizName.transform.localScale = new Vector3(0.06f,0.06f,1);
			}else{
				quizName.transform.localScale = new Vector3(0.08f,0.08f,1);
			}
		}
	}
}
