/*
 * Drives a settings panel with on/off button pairs for BGM and sound effects, plus a back button.
 * Start caches the components and lights the button in each pair that matches the stored MuteBGM
 * or MuteSE value, where 0 is on and 1 is off. It then localizes the pictures. Every frame, Update
 * saves any pressed choice, tells SoundWork to apply it, and hides the panel when back is pressed.
 */
using UnityEngine;

public class settingMenu : MonoBehaviour {

	public GameObject bgm_btn_on;
	public GameObject bgm_btn_off;
	public GameObject se_btn_on;
	public GameObject se_btn_off;
	public GameObject back_btn;
	public GameObject header_pic;
	public GameObject se_pic;

	onoffBtn[] bgmBtn;
	onoffBtn[] seBtn;
	clickBtn backBtn;
	SoundWork soundWork;

	// Use this for initialization
	void Start () {
		bgmBtn = new onoffBtn[2];
		seBtn = new onoffBtn[2];
		bgmBtn[0] = bgm_btn_on.GetComponent<onoffBtn>();
		bgmBtn[1] = bgm_btn_off.GetComponent<onoffBtn>();
		seBtn[0] = se_btn_on.GetComponent<onoffBtn>();
		seBtn[1] = se_btn_off.GetComponent<onoffBtn>();
		backBtn = back_btn.GetComponent<clickBtn>();
		loadBgmSeState();
		soundWork = SoundWork.Instance;
		
		string m_language = Application.systemLanguage.ToString();
		if (m_language != "Japanese"){
			SpriteRenderer renderMenu = header_pic.GetComponent<SpriteRenderer>();
			renderMenu.sprite = Resources.Load<Sprite>("Img/english/optionlogo_en");
			renderMenu = se_pic.GetComponent<SpriteRenderer>();
			renderMenu.sprite = Resources.Load<Sprite>("Img/english/se_en");
			renderMenu = back_btn.GetComponent<SpriteRenderer>();
			renderMenu.sprite = Resources.Load<Sprite>("Img/english/start_menu_back_en");
		}
	}
	
	// Update is called once per frame
	void Update () {
		setBgm();
		setSe();
		checkBack();
	}
	//各ボタンのデフォ状態設定
	void loadBgmSeState(){
		bgmBtn[0].setState(false);
		bgmBtn[1].setState(false);
		seBtn[0].setState(false);
		seBtn[1].setState(false);
		// The stored value is used directly as the array index, so only 0 or 1 fit. A key that was
		// never set reads 0, which lights the "on" button.
		bgmBtn [PlayerPrefs.GetInt ("MuteBGM")].setState (true);
		seBtn [PlayerPrefs.GetInt ("MuteSE")].setState (true);
	}
	//BGMの設定
	void setBgm(){
		// Pressing button i stores i, so "on" (0) saves 0 and "off" (1) saves 1. The pressed button
		// is lit and the other is not, as loadBgmSeState set them.
		for(int i=0;i<2;i++){
			if(bgmBtn[i].getAction() == 1){
				bgmBtn[i].setState(true);
				bgmBtn[1-i].setState(false);
				PlayerPrefs.SetInt("MuteBGM",i);
				// Runs after SetInt, so the new value is already stored when SoundWork is told.
				soundWork.setMuteBGM();
			}
		}
	}
	//SEの設定
	void setSe(){
		// Same pattern as setBgm, using MuteSE.
		for(int i=0;i<2;i++){
			if(seBtn[i].getAction() == 1){
				seBtn[i].setState(true);
				seBtn[1-i].setState(false);
				PlayerPrefs.SetInt("MuteSE",i);
				soundWork.setMuteSE();
			}
		}
	}
	//戻るボタン処理
	void checkBack(){
		if(backBtn.getAction() == 1){
			// Only this panel is hidden; choices are not lost because each one was saved as soon
			// as it was pressed.
			gameObject.SetActive(false);
		}
	}
}
