/*
 * Shows a popup for a lost connection. Pressing retry shows a loading picture and starts a
 * 15-frame countdown. When it ends, if the network is reachable, the popup closes and adbanner
 * hides and initializes its banner.
 */
using UnityEngine;

public class netCheckMenu : MonoBehaviour {
	public GameObject btn_retry;
	public GameObject loading_pic;
	
	private clickBtn retryBtn;
	
	private int checkFor15;
	
	// Use this for initialization
	void Start () {
		retryBtn = btn_retry.GetComponent<clickBtn>();
		loading_pic.SetActive(false);
		checkFor15 = 0;
		
		string lang = Application.systemLanguage.ToString();
		if(lang!="Japanese"){
			SpriteRenderer rend = this.GetComponent<SpriteRenderer>();
			rend.sprite = Resources.Load<Sprite>("Img/free_new/bg_retry_e");
			
			
			rend = btn_retry.GetComponent<SpriteRenderer>();
			rend.sprite = Resources.Load<Sprite>("Img/free_new/btn_retry_e_on");
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The retry button is not polled during the countdown; if still offline at zero, the popup
		// stays open for another try.
		if(checkFor15 > 0){
			checkFor15 -= 1;
			if(checkFor15==0){//checkFor15カウントダウン終わりなら
				
				loading_pic.SetActive(false);
				if(Application.internetReachability != NetworkReachability.NotReachable){
					gameObject.SetActive(false);
					adbanner.Instance.hide();
					adbanner.Instance.initNend();
				}
			}
			
		}else if(retryBtn.getAction()==1){
			loading_pic.SetActive(true);
			checkFor15 = 15;
		}
	}
}
