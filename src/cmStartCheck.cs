/*
 * Runs a popup with video-ad, store-link and close buttons, swapping in English art outside
 * Japanese. Start then calls setup to pick a random Japanese background. Each frame it polls the
 * buttons: close goes to the stage-select scene, play starts a video through adbanner, and the
 * link opens a store page.
 */
using UnityEngine;

public class cmStartCheck : MonoBehaviour {
	
	public GameObject btn_playCm;
	public GameObject btn_link2PayVer;
	public GameObject btn_close;
	
	private clickBtn closeBtn;
	private clickBtn playCmBtn;
	private clickBtn link2PayVer;

	private string deviceLanguage;

	// Use this for initialization
	void Start () {
		closeBtn = btn_close.GetComponent<clickBtn>();
		playCmBtn = btn_playCm.GetComponent<clickBtn>();
		link2PayVer = btn_link2PayVer.GetComponent<clickBtn>();
		
		deviceLanguage = Application.systemLanguage.ToString();
		
		if(deviceLanguage!="Japanese"){
			SpriteRenderer rend =  this.GetComponent<SpriteRenderer>();

			rend.sprite = Resources.Load<Sprite>("Img/free_new/bg_movie_e_a");
			
			rend = btn_playCm.GetComponent<SpriteRenderer>();
			rend.sprite = Resources.Load<Sprite>("Img/free_new/btn_movie_e_on");
			
			rend = btn_link2PayVer.GetComponent<SpriteRenderer>();
			rend.sprite = Resources.Load<Sprite>("Img/free_new/btn_buy_e_on");
			
		}
		setup();
	}
	
	// Update is called once per frame
	void Update () {
	
		if(closeBtn.getAction()==1){
			adbanner.Instance.show();
			gameObject.SetActive(false);
			Application.LoadLevel("StageSelect");
		}

		if(playCmBtn.getAction()==1){
			// Resets the stored CLEARTIMES count to 0 before the video ad is shown.
			PlayerPrefs.SetInt("CLEARTIMES",0);	
			adbanner.Instance.showVungle();
			gameObject.SetActive(false);
		}
		
		if(link2PayVer.getAction()==1){
			if(deviceLanguage!="Japanese"){
				Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
			}else{
				Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
			}
		}
	}
	
	public void setup(){
		// Only Japanese devices get a random background; others keep the English one set in Start.
		if(deviceLanguage == "Japanese"){
			SpriteRenderer rend = this.GetComponent<SpriteRenderer>();
			
			//sprite change
			float rndNum = Random.value;
			// Random.value lies in [0,1], so each of the five backgrounds has about a one-in-five
			// chance; e.g. 0.55 passes >0.4 and loads bg_movie_c.
			if(rndNum > 0.8f){
				rend.sprite = Resources.Load<Sprite>("Img/free_new/bg_movie_a");
			}else if(rndNum > 0.6f){
				rend.sprite = Resources.Load<Sprite>("Img/free_new/bg_movie_b");
			}else if(rndNum > 0.4f){
				rend.sprite = Resources.Load<Sprite>("Img/free_new/bg_movie_c");
			}else if(rndNum > 0.2f){
				rend.sprite = Resources.Load<Sprite>("Img/free_new/bg_movie_d");
			}else{
				rend.sprite = Resources.Load<Sprite>("Img/free_new/bg_movie_e");
			}
		}
	}
	
}
