/*
 * Runs an in-game pop-up menu. It has five menu buttons and a close button. Three of the menu
 * buttons open a yes/no panel with different types, one opens the tutorial panel, and one opens
 * the settings panel. Start caches the button components and swaps in English sprites on
 * non-Japanese systems. Each frame, Update polls the buttons and, while the yes/no panel is
 * visible, reads its result. A "yes" is turned into a request code in the static action field,
 * which callers collect through getAction. init puts the menu back into its idle state.
 */
using UnityEngine;

public class popMenu : MonoBehaviour {

	public GameObject[] btn_menu;
	public GameObject btn_close;
	public GameObject setting_menu;
	public GameObject tutorial_menu;
	public GameObject yesno_menu;
	clickBtn  closeBtn;
	clickBtn[] menuBtn;
	yesnoMenu yesnoMenuObj;
	/// <summary>
	/// Shared by all instances and kept across scene loads. Update sets it from the yes/no result,
	/// and getAction hands it out once.
	/// </summary>
	public static int action;


	// Use this for initialization
	void Start () {
		// Expects btn_menu to hold at least five entries, each carrying a clickBtn.
		menuBtn = new clickBtn[5];
		for(int i=0;i<5;i++){
		menuBtn[i] = btn_menu[i].GetComponent<clickBtn>();
			menuBtn[i].setSeType(2);
		}
		closeBtn = btn_close.GetComponent<clickBtn>();
		yesnoMenuObj = yesno_menu.GetComponent<yesnoMenu>();

		// Any system language other than Japanese gets the English sprites. Indexes 0 to 4 line up
		// with the cases in Update.
		string m_language = Application.systemLanguage.ToString();
		if (m_language != "Japanese"){
			SpriteRenderer renderMenu = btn_menu[0].GetComponent<SpriteRenderer>();
			renderMenu.sprite = Resources.Load<Sprite>("Img/english/menu_ac_on_en");
			renderMenu = btn_menu[1].GetComponent<SpriteRenderer>();
			renderMenu.sprite = Resources.Load<Sprite>("Img/english/menu_save_on_en");
			renderMenu = btn_menu[2].GetComponent<SpriteRenderer>();
			renderMenu.sprite = Resources.Load<Sprite>("Img/english/menu_tutorial_en");
			renderMenu = btn_menu[3].GetComponent<SpriteRenderer>();
			renderMenu.sprite = Resources.Load<Sprite>("Img/english/menu_option_en");
			renderMenu = btn_menu[4].GetComponent<SpriteRenderer>();
			renderMenu.sprite = Resources.Load<Sprite>("Img/english/menu_back_title_on_en");
		}
	}
	
	// Update is called once per frame
	void Update () {
		// All five buttons are polled every frame, so more than one can fire in the same frame.
		for(int i=0;i<5;i++){
			if(menuBtn[i].getAction() == 1){
				switch(i){
				case 0:
					yesnoMenuObj.setType(0);
					yesno_menu.SetActive(true);
					break;
				case 1:
					yesnoMenuObj.setType(1);
					yesno_menu.SetActive(true);
					break;
				case 2:
					tutorial_menu.SetActive(true);
					break;
				case 3:
					setting_menu.SetActive(true);
					break;
				case 4:
					yesnoMenuObj.setType(2);
					yesno_menu.SetActive(true);
					break;
				}
			}
		}

		// Closing hides this whole menu object and switches the banner to its top-only form.
		if(closeBtn.getAction() == 1){
			gameObject.SetActive(false);
			adbanner.Instance.showTopOnly();
		}

		// Result 1 is treated as yes and 2 as no; other values change nothing. A yes on type 0
		// hides the panel before posting CLEARALL, while types 1 and 2 leave it visible.
		if(yesno_menu.activeSelf){
			switch(yesnoMenuObj.getResult()){
			case 1:
				switch(yesnoMenuObj.menu_type){
				case 0:
					yesno_menu.SetActive(false);
					action = Define.ACTION_REQUEST_CLEARALL;
					break;
				case 1:
					action = Define.ACTION_REQUEST_SELECT;
					break;
				case 2:
					action = Define.ACTION_REQUEST_TITLE;
					break;
				}
				break;
			case 2:
				yesno_menu.SetActive(false);
				break;
			}
		}
	}
	public void init(){
		action = Define.ACTION_REQUEST_STANDBY;
		setting_menu.SetActive(false);
		tutorial_menu.SetActive(false);
		yesno_menu.SetActive(false);
		adbanner.Instance.show();
	}
	/// <summary>
	/// Each request is returned once and then reset to standby. Any value other than the three
	/// request codes returns standby and is left as it is.
	/// </summary>
	public int getAction(){
		if(action == Define.ACTION_REQUEST_CLEARALL){
			action = Define.ACTION_REQUEST_STANDBY;
			return Define.ACTION_REQUEST_CLEARALL;
		}
		if(action == Define.ACTION_REQUEST_SELECT){
			action = Define.ACTION_REQUEST_STANDBY;
			return Define.ACTION_REQUEST_SELECT;
		}
		if(action == Define.ACTION_REQUEST_TITLE){
			action = Define.ACTION_REQUEST_STANDBY;
			return Define.ACTION_REQUEST_TITLE;
		}
		return Define.ACTION_REQUEST_STANDBY;
	}
}
