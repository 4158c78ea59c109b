/*
 * Drives the title screen. A start button reveals a main menu whose four buttons lead to stage
 * select, continue, tutorial and settings. Start localizes the sprites and logo, and plays the
 * title BGM. When offline it shows a retry panel; otherwise it shows the banner and initializes
 * the ad network. Update polls the buttons every frame. On resume, an interstitial is shown after
 * more than 300 seconds paused.
 */
using UnityEngine;

public class title : MonoBehaviour {
	
	public GameObject btn_start;
	public GameObject[] btn_start2;
	public GameObject settingMenuObj;
	public GameObject tutorialObj;
	public GameObject mainMenu;
	public GameObject logo;
	public GameObject logo_en;
	public GameObject retry_menu;
	clickBtn startBtn;
	clickBtn[] startBtn2;
	SoundWork soundWork;
	double sleepTime;

	// Use this for initialization
	void Start () {
		startBtn = btn_start.GetComponent<clickBtn>();
		// Only four clickBtn components are cached, but btn_start2 needs a fifth entry because
		// index 4 is hidden and given a new sprite.
		startBtn2 = new clickBtn[4];
		for(int i=0;i<4;i++){
			startBtn2[i] = btn_start2[i].GetComponent<clickBtn>();
		}
		mainMenu.SetActive(false);
		settingMenuObj.SetActive(false);
		tutorialObj.SetActive(false);
		// When a quiz is in progress, btn_start2[4] is hidden; its English sprite is the
		// continue-off image.
		if(PlayerPrefs.GetInt("PLAYING")>0){
			btn_start2[4].SetActive(false);
		}
		soundWork = SoundWork.Instance;
		soundWork.playBGM(SoundWork.BGM_TITLE);
		
		string m_language = Application.systemLanguage.ToString();
		if (m_language != "Japanese"){
			SpriteRenderer renderMenu = btn_start2[0].GetComponent<SpriteRenderer>();
			renderMenu.sprite = Resources.Load<Sprite>("Img/english/start_menu_on_en");
			renderMenu = btn_start2[1].GetComponent<SpriteRenderer>();
			renderMenu.sprite = Resources.Load<Sprite>("Img/english/start_menu_continue_en");
			renderMenu = btn_start2[2].GetComponent<SpriteRenderer>();
			renderMenu.sprite = Resources.Load<Sprite>("Img/english/start_menu_tutorial_on_en");
			renderMenu = btn_start2[3].GetComponent<SpriteRenderer>();
			renderMenu.sprite = Resources.Load<Sprite>("Img/english/start_menu_option_on_en");
			renderMenu = btn_start2[4].GetComponent<SpriteRenderer>();
			renderMenu.sprite = Resources.Load<Sprite>("Img/english/start_menu_continue_off_en");
			logo.SetActive(false);
			logo_en.SetActive(true);
		}
		else{
			logo.SetActive(true);
			logo_en.SetActive(false);
		}

		// When offline, no ad calls are made.
		if(Application.internetReachability == NetworkReachability.NotReachable) {
			retry_menu.SetActive(true);
		}
		else{
			retry_menu.SetActive(false);
			adbanner.Instance.show();
			adbanner.Instance.initNend();
		}
	}
	
	void btnStartWork(){
		if(startBtn.getAction() == 1){
			btn_start.SetActive(false);
			mainMenu.SetActive(true);
		}
	}
	
	void btnStart2Work(){
		if(startBtn2[0].getAction() == 1){
			Application.LoadLevel("StageSelect");
		}
		if(startBtn2[1].getAction() == 1){
			// PLAYING holds the quiz number plus one, so 0 means nothing to continue. PLAYING 8
			// sends quiz 7, with ContinueF set to 1.
			int	gotoNo = PlayerPrefs.GetInt("PLAYING");
			if(gotoNo >0){
				PlayerPrefs.SetInt("GoToPlayNo",gotoNo -1);
				PlayerPrefs.SetInt("ContinueF",1);
				Application.LoadLevel("main5_5");
			}
		}
		if(startBtn2[2].getAction() == 1){
			tutorialObj.SetActive(true);
		}
		if(startBtn2[3].getAction() == 1){
			settingMenuObj.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		btnStartWork();
		btnStart2Work();
	}
	//アプリ復帰時広告処理
	void OnApplicationPause(bool pauseStatus) {
		if (pauseStatus) {
			sleepTime = Time.realtimeSinceStartup;
		} else {
			if( sleepTime > 0 && (Time.realtimeSinceStartup - sleepTime) >300){
				adbanner.Instance.showInterstitial();
			}
		}
	}
}
