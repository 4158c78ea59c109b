/*
 * Runs the stage select screen, where a 4×4 grid of 16 stage buttons shows one page of quizzes.
 * Four type tabs jump to the first page of each group, and the back and next buttons cycle through
 * pages inside the current group. Clicking a stage opens the check menu. For a cleared quiz it
 * shows the picture and title; for an uncleared one it shows a placeholder and "???". The quiz
 * number is also stored under GoToPlayNo. Quiz sprites are loaded a page at a time and cached.
 */
using UnityEngine;

public class stageSelect : MonoBehaviour {

	public TextMesh pageText;
	public TextMesh AllStageText;
	public GameObject 	btn_5;
	public GameObject 	btn_10;
	public GameObject 	btn_15;
	public GameObject 	btn_20;
	public GameObject 	btn_pageBack;
	public GameObject 	btn_pageNext;
	public GameObject 	btn_back;
	public GameObject 	check_menu;
	public GameObject 	complete_pic;
	SoundWork soundWork;
	onoffBtn[]	typeBtn;
	clickBtn[]	pageBtn;
	clickBtn	backBtn;
	stagebtn[]	stageBtn;
	Sprite[]  QuestionA_Sprite;
	bool 		iniF;
	int 		pageNow;
	/// <summary>
	/// Being static, this survives scene reloads, so reopening the screen starts on the last picked
	/// quiz's page. Quiz 40 gives 40/16+1 = page 3.
	/// </summary>
	static	int	selectQuizNo = 0;
	checkMenu 	checkMenuObj;
	saveload 	saveloadObj;
	double			sleepTime;
	
	// Use this for initialization
	void Start () {
		typeBtn = new onoffBtn[4];
		typeBtn[0] = btn_5.GetComponent<onoffBtn>();
		typeBtn[1] = btn_10.GetComponent<onoffBtn>();
		typeBtn[2] = btn_15.GetComponent<onoffBtn>();
		typeBtn[3] = btn_20.GetComponent<onoffBtn>();
		typeBtn[0].setState(true);
		pageBtn = new clickBtn[2];
		pageBtn[0] = btn_pageBack.GetComponent<clickBtn>();
		pageBtn[1] = btn_pageNext.GetComponent<clickBtn>();
		pageBtn [0].setSeType (2);
		pageBtn [1].setSeType (2);
		backBtn = btn_back.GetComponent<clickBtn>();
		backBtn.setSeType (1);
		checkMenuObj = check_menu.GetComponent<checkMenu>();
		check_menu.SetActive(false);
		stageBtn = new stagebtn[16];
		for(int i=0;i<16;i++){
			// Column i%4 steps 1.25 right from -1.95, and row i/4 steps 1.2 down from 1.5. For
			// example, i=5 sits at (-0.7, 0.3).
			Vector3 center_pos = new Vector3 (-1.95f +1.25f*(i%4),1.5f-1.2f*(i/4),-0.3f);

			GameObject stageB = (GameObject)Instantiate(Resources.Load("Prefab/stageBtn"),center_pos,Quaternion.identity);
			stageBtn[i] = stageB.GetComponent<stagebtn>();
			stageBtn[i].init();
		}
		// Two extra slots are added. Index ALL_QUIZ_NUM holds the button sprite for uncleared
		// quizzes, and ALL_QUIZ_NUM+1 holds the check-menu picture for them. QuestionA_list
		// therefore needs ALL_QUIZ_NUM+2 entries.
		QuestionA_Sprite = new Sprite[Define.ALL_QUIZ_NUM+2];
		QuestionA_Sprite [Define.ALL_QUIZ_NUM] = Resources.Load <Sprite> (Define.QuestionA_list [Define.ALL_QUIZ_NUM]);
		QuestionA_Sprite [Define.ALL_QUIZ_NUM+1] = Resources.Load <Sprite> (Define.QuestionA_list [Define.ALL_QUIZ_NUM+1]);
		pageNow = selectQuizNo/16+1;
		iniF = false;
		// The saveload helper is added at runtime rather than taken from the scene.
		saveloadObj = gameObject.AddComponent<saveload>();
		setClearedNum();
		soundWork = SoundWork.Instance;
		soundWork.playBGM(SoundWork.BGM_STAGESELECT);
		
		string m_language = Application.systemLanguage.ToString();
		if (m_language != "Japanese"){
			SpriteRenderer renderMenu = complete_pic.GetComponent<SpriteRenderer>();
			renderMenu.sprite = Resources.Load<Sprite>("Img/english/complete_en");
			renderMenu = backBtn.GetComponent<SpriteRenderer>();
			renderMenu.sprite = Resources.Load<Sprite>("Img/english/btn_back_small_en");
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The first Update only draws the page, after Start has built the buttons. Input is
		// handled from the next frame on.
		if(!iniF){
			setPage(pageNow);
			iniF = true;
		}else{
			selectType();
			checkBackNextPage();
			checkSelectStage();
			checkBack();
		}
	}
	//クリア数表示
	void setClearedNum(){
		int	cleard_num = 0;
		for(int i =0;i<Define.ALL_QUIZ_NUM;i++){
			if(saveloadObj.getCleard(i) >0){
				cleard_num++;
			}
		}
		AllStageText.text = cleard_num + "/" + Define.ALL_QUIZ_NUM;
	}
	//ステージボタンの処理
	void checkSelectStage(){
		string m_language = Application.systemLanguage.ToString();
		for(int i=0;i<16;i++){
			if(stageBtn[i].getAction() == 1){
				selectQuizNo = stageBtn[i].thisNo;
				// Only cleared quizzes reveal their real picture and title; the last argument
				// tells the check menu which case it is showing.
				if(saveloadObj.getCleard(selectQuizNo) > 0){
					if( m_language != "Japanese"){
						checkMenuObj.setQuiz(QuestionA_Sprite[selectQuizNo],Define.QuestionA_text_en[selectQuizNo],true);
					}
					else{
						checkMenuObj.setQuiz(QuestionA_Sprite[selectQuizNo],Define.QuestionA_text[selectQuizNo],true);
					}
				}
				else{
					checkMenuObj.setQuiz(QuestionA_Sprite [Define.ALL_QUIZ_NUM+1],"???",false);
				}
				check_menu.SetActive(true);
				stageBtn[i].SetScale(1.0f);
				// GoToPlayNo is written as soon as a stage is clicked, when the check menu opens.
				PlayerPrefs.SetInt("GoToPlayNo",selectQuizNo);
			}
		}
	}
	//ページセットで各種パラメータを決める
	void setPage(int pageNo){
		pageNow = pageNo;
		for(int i =0;i<16;i++){
			// Slot i on page p shows quiz i+(p-1)*16, so page 3 slot 0 is quiz 32. Slots past the
			// last quiz get ALL_QUIZ_NUM, which empties the button.
			if(i + (pageNo-1)*16 < Define.ALL_QUIZ_NUM){
				if(QuestionA_Sprite [i + (pageNo-1)*16] == null){
					QuestionA_Sprite [i + (pageNo-1)*16] = Resources.Load <Sprite> (Define.QuestionA_list [i + (pageNo-1)*16]);
				
				}
				if(saveloadObj.getCleard(i + (pageNo-1)*16) > 0){
					stageBtn[i].Load(i + (pageNo-1)*16,QuestionA_Sprite[i + (pageNo-1)*16]);
				}
				else{
					stageBtn[i].Load(i + (pageNo-1)*16,QuestionA_Sprite[Define.ALL_QUIZ_NUM]);
				}
				stageBtn[i].SetEnabled(true);
			}
			else{
				stageBtn[i].Load(Define.ALL_QUIZ_NUM,null);
				stageBtn[i].SetEnabled(false);
			}
		}
		for(int i =0;i<4;i++){
			typeBtn[i].setState(false);
		}
		// Pages 1–13, 14–38, 39–61 and 62–63 form four groups of 13, 25, 23 and 2. The label shows
		// the page number within its group, so page 20 reads "7 / 25" and lights tab 1. A page
		// outside 1–63 lights no tab and leaves the label unchanged.
		if(pageNo >= 1 && pageNo <=13){ 
			pageText.text = pageNo + " / 13";
			typeBtn[0].setState(true);
		}else if(pageNo >= 14 && pageNo <= 38){
			pageNo-=13;
			pageText.text = pageNo + " / 25";
			typeBtn[1].setState(true);
		}else if(pageNo >= 39 && pageNo <= 61){
			pageNo-=38;
			typeBtn[2].setState(true);
			pageText.text = pageNo + " / 23";
		}else if(pageNo >= 62 && pageNo <= 63){
			pageNo-=61;
			pageText.text = pageNo + " /  2";
			typeBtn[3].setState(true);
		}
	}
	//ステージ選択
	void selectType(){
		// The loop stops at the first tab found, so at most one tab is handled per frame.
		for(int i=0;i<4;i++){
			if(typeBtn[i].getAction() == 1){
				switch(i){
				case 0:
					setPage(1);
					break;
				case 1:
					setPage(14);
					break;
				case 2:
					setPage(39);
					break;
				case 3:
					setPage(62);
					break;
				}
				break;
			}
		}
	}
	//戻る・次へボタンの処理
	void checkBackNextPage(){
		for(int i=0;i<2;i++){
			if(pageBtn[i].getAction() == 1){
				if(i == 0){
					setPageBackNext(-1);
				}
				else{
					setPageBackNext(1);
				}
			}
		}
	}
	//戻る・次へボタンの処理
	void setPageBackNext(int page_move){
		// Wraps around inside the current group. Next from page 13 gives 14, which becomes 1; back
		// from page 14 gives 13, which becomes 38.
		int	new_page = pageNow + page_move;
		if(pageNow >= 1 && pageNow <= 13){
			if( new_page < 1){
				new_page +=13;
			}
			else if( new_page > 13){
				new_page -=13;
			}
		}
		else if(pageNow >= 14 && pageNow <= 38){
			if( new_page < 14){
				new_page +=25;
			}
			else if( new_page > 38){
				new_page -=25;
			}
		}
		else if(pageNow >= 39 && pageNow <= 61){
			if( new_page < 39){
				new_page +=23;
			}
			else if( new_page > 61){
				new_page -=23;
			}
		}
		else if(pageNow >= 62 && pageNow <= 63){
			if( new_page < 62){
				new_page +=2;
			}
			else if( new_page > 63){
				new_page -=2;
			}
		}
		setPage(new_page);
	}
	//戻るボタン
	void checkBack(){
		if(backBtn.getAction() == 1){
			Application.LoadLevel("title");
		}
	}
	//位置計算
	Vector3 calPos(float x, float y,float z, float w, float h){
		// Treats x and y as units of 1/100 measured from a top-left origin at (-3.2, 4.0), then
		// centres by half the size. For example, x=100 with w=1 gives -3.2+1-0.5 = -2.7.
		float Xpos = -3.2f  + (x)/100 - w/2;
		float Ypos = 4.0f - (y)/100 - h/2;
		
		return new Vector3(Xpos,Ypos,z);
	}
	//アプリ復帰時広告処理
	void OnApplicationPause(bool pauseStatus) {
		if (pauseStatus) {
			// The pause time is recorded so the resume branch can measure how long the app was
			// away.
			sleepTime = Time.realtimeSinceStartup;
		} else {
			// The interstitial shows only when more than 300 seconds pass between pause and
			// resume; a resume with no pause before it (sleepTime 0) shows nothing.
			if( sleepTime > 0 && (Time.realtimeSinceStartup - sleepTime) >300){
				adbanner.Instance.showInterstitial();
			}
		}
	}
}
