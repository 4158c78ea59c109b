/*
 * Hosts the main puzzle scene. Start creates the board prefab, finds its base_init, hides the
 * menu, and shows a retry popup when offline. Each frame with no popup open, it passes the stored
 * puzzle number and continue flag to mainWork. The menu button opens popMenu, whose requests clear
 * the board or save and leave for another scene.
 */
using UnityEngine;

public class initMainGame : MonoBehaviour {
	private base_init main_quiz;
	public  GameObject menu_back; 
	public  GameObject menu_obj; 	
	public  GameObject retry_menu; 

	private clickBtn    menuBtn;
	private popMenu	    menuCtrl;
	
	private int quizNum;
	private int continueF;

	// Use this for initialization
	void Start () {
		menuBtn = menu_back.GetComponent<clickBtn>();

		GameObject main_obj = (GameObject)Instantiate(Resources.Load("Prefab/back_10_10"), new Vector3(0 , 0 ,0), Quaternion.identity);
		main_quiz = main_obj.GetComponent<base_init>();
		
		
		string lang = Application.systemLanguage.ToString();
		if(lang!="Japanese"){
			SpriteRenderer rend = menu_back.GetComponent<SpriteRenderer>();
			rend.sprite = Resources.Load<Sprite>("Img/english/menu_on_en");
		}
		
		menu_obj.SetActive(false);
		menuCtrl = menu_obj.GetComponent<popMenu>();
		quizNum = -1;
		continueF = 0;
		
		if(Application.internetReachability == NetworkReachability.NotReachable){
			retry_menu.SetActive(true);
		}else{
			retry_menu.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		// While the retry popup is up nothing else runs, including the menu button.
		if(retry_menu.activeSelf){
			return;
		}
	
		if(!menu_obj.activeSelf){ //general mode
			// quizNum starts at -1, so the stored values are read once, on the first frame the
			// game runs.
			if(quizNum < 0){
				quizNum = PlayerPrefs.GetInt("GoToPlayNo");
				continueF = PlayerPrefs.GetInt("ContinueF");
			}
			main_quiz.mainWork(quizNum,continueF);
		}
		
		checkMenuBtn();	
	}
	
	void checkMenuBtn(){
		
		if(menuBtn.getAction()==1){
			menuCtrl.init();
			menu_obj.SetActive(true);
		}
		if(menu_obj.activeSelf){
			// Both scene-leaving requests save the game with saveContinueGame before loading the
			// scene.
			switch(menuCtrl.getAction()){
				case Define.ACTION_REQUEST_CLEARALL:
					main_quiz.clearAllGame();
					menu_obj.SetActive(false);
					adbanner.Instance.showNend();
					break;
				case Define.ACTION_REQUEST_SELECT:
					main_quiz.saveContinueGame();
					Application.LoadLevel("StageSelect");
					break;
				case Define.ACTION_REQUEST_TITLE:
					main_quiz.saveContinueGame();
					Application.LoadLevel("title");
					break;
			}
		}
	}
}
