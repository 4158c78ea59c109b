/*
 * Runs one quiz of a run-length picture puzzle: numbers above each column and left of each row
 * give the lengths of filled runs, and the player marks cells with pen, pin or memo tools.
 * mainWork advances one step per call: the first call runs LoadData to build the board, clue
 * cells, buttons and labels for the quiz's size; the second runs SetInitial to fill the answer and
 * clues and, if asked, restore a saved game; later calls play one frame. Each playing frame sends
 * pointer input to gameWork, or to gameWorkCusor in check mode, applies button presses, then lets
 * checkWork recolour clues and detect a win. Cell states are saved after every stroke, and a win
 * clears the saved cells and hands later calls to the staged clear animation in showClearQuiz,
 * which ends by loading the stage select scene.
 */
using UnityEngine;

public class base_init : MonoBehaviour {

	public Sprite base_pic;
	SpriteRenderer rend;

	/// <summary>
	/// Board cells indexed [column, row]; LoadData places [i,j] at basePosX + baseSize*i, basePosY
	/// + baseSize*j, so row 0 is the bottom row and column 0 the left one.
	/// </summary>
	public cell[,] cellset;
	/// <summary>
	/// Index 0 is the check-mode switch; 1, 2 and 3 pick memo, pin and pen, the same numbering
	/// workType uses in SetPenMode and setDrawStart.
	/// </summary>
	public GameBtn[] btnSet;
	public LoadQuestion question;
	public SoundWork soundWork;
	
	/// <summary>
	/// Clues above each column, indexed [column, slot]; slot 0 holds the bottom-most run and sits
	/// nearest the grid, and later slots stack upward.
	/// </summary>
	public num_cell[,] num_cellset_U;
	/// <summary>
	/// Clues left of each row, indexed [slot, row]; slot 0 holds the right-most run and sits
	/// nearest the grid, and later slots stack leftward.
	/// </summary>
	public num_cell[,] num_cellset_L;

	public GameObject checkBar_U;
	public GameObject checkBar_L;

	public GameObject cusorCancelArea;

	public GameObject quizTitle;

	//ゲームクリア画面処理
	public GameObject clearBG;
	public GameObject clearWord1;
	public GameObject clearWord2;
	public GameObject clearTitleBase;
	public GameObject clearTitle;
	
	//チェックメニュー
	public GameObject cmCheckMenu;


	saveload saveloadObj;

	/// <summary>
	/// Layout for the 5x5 board; LoadData overwrites these for the quiz's size before any cell is
	/// placed.
	/// </summary>
	float basePosX = Define.POS_X_BASE_5;
	float basePosY = Define.POS_Y_BASE_5;

	float baseSize = Define.BASE_SIZE_5;

	float scaleRate = 1.0f;

	/// <summary>
	/// Selected tool: 1 memo, 2 pin, 3 pen; LoadData starts on 3.
	/// </summary>
	int workType;
	/// <summary>
	/// Phase flags read by mainWork: loadF turns true at the end of LoadData, initF once SetInitial
	/// has filled the quiz.
	/// </summary>
	bool initF;
	bool loadF;

	int tableSize;
	/// <summary>
	/// Clue slots per line, ceil(tableSize / 2), the most runs a line can hold: 3 for 5 cells, 10
	/// for 20.
	/// </summary>
	int ansSize;

	/// <summary>
	/// 0 while playing; 1 to 5 step through the clear sequence in showClearQuiz.
	/// </summary>
	int clearWorkF;
	int frameCnt;

	int quiz_no;

	/// <summary>
	/// 1 while a stroke is being dragged: its cells are previewed each frame and written on
	/// release.
	/// </summary>
	int drawF;
	int drawStartX;
	int drawStartY;

	/// <summary>
	/// Value handed to the cells for the current stroke; setDrawStart sets 1 or 2 and it returns to
	/// 0 after release.
	/// </summary>
	int clearDrawF;

	/// <summary>
	/// Stroke direction lock: 0 undecided, 1 vertical, 2 horizontal.
	/// </summary>
	int drawStartWay;

	/// <summary>
	/// True while button 0 is in state 1; routes input to gameWorkCusor and highlights the row and
	/// column through (checkOnX, checkOnY).
	/// </summary>
	bool checkOnF;
	int checkOnX;
	int checkOnY;
	/// <summary>
	/// Frames the pointer has been held in cursor mode; past 12 a press becomes a stroke, and a
	/// release before 12 counts as a tap.
	/// </summary>
	int checkWorkFrame;
	float checkBarSize;

	float moveX;
	float moveY;
	float moveScale;

	/// <summary>
	/// World point of the press; in cursor mode the drag distance from it moves the stroke end.
	/// </summary>
	Vector3 cusorStart;
	colAera cusorCancelAreaObj;

	// Use this for initialization
	void Start () {
		cusorCancelArea.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Real time at game start, or at the last resume after a long pause; leaving after a clear
	/// compares the time since it with 300 seconds.
	/// </summary>
	double startTime;
	double sleepTime;

	/// <summary>
	/// Each call does exactly one phase: load, initialise, or one frame of play or clear animation.
	/// no and continueF are read only in their own phases.
	/// </summary>
	public void mainWork(int no,int continueF)
	{
		if(!loadF)
		{
			LoadData(no);
			// PLAYING stores the quiz one-based, so quiz 0 is saved as 1.
			PlayerPrefs.SetInt("PLAYING",no + 1);
		}else
		{
			if(!initF)
			{
				SetInitial();
				clearWorkF = 0;
				// continueGame has to follow SetInitial, because the wipe it begins with re-pins
				// empty lines from the clue values that setQuiz writes.
				if(continueF == 1)
				{
					continueGame();
				}
				startTime = Time.realtimeSinceStartup;
			}else
			{
				// While the check menu is shown the board takes no input and nothing is checked.
				if(!cmCheckMenu.activeSelf)
				{
					if(clearWorkF == 0)
					{
						if(checkOnF)
						{
							gameWorkCusor();
						}else
						{
							gameWork();
						}
						// SetPenMode runs after every button press so each cell picks up the tool
						// just chosen.
						for(int i = 0;i < 4;i++)
						{
							if(btnSet[i].isInbox())
							{
								SetBtnCange(i);
								SetPenMode();
							}
						}

						// Runs on every playing frame, so clue colours follow each stroke as soon
						// as it is written.
						checkWork();
					}else
					{
						showClearQuiz();
					}
				}
			}
		}
	}

	public void LoadData(int no)
	{
		btnSet = new GameBtn[4];

		// Four buttons 0.95 apart starting at x = -0.45, giving -0.45, 0.5, 1.45 and 2.4, all at y
		// = -3.15.
		for(int i = 0;i < 4;i++)
		{
			Vector3 temPos = new Vector3(-0.45f + 0.95f * i,-3.15f,-0.05f);
			GameObject btnObj = (GameObject)Instantiate(Resources.Load("Prefab/btn_base"),temPos,Quaternion.identity);

			btnSet[i] = btnObj.GetComponent<GameBtn>();
		}

		workType = 3;
		initF = false;
		loadF = false;

		tableSize = 5;

		question = gameObject.AddComponent<LoadQuestion>();

		soundWork = SoundWork.Instance;

		saveloadObj = gameObject.AddComponent<saveload>();

		Application.targetFrameRate = 60;

		drawF = 0;

		rend = GetComponent<SpriteRenderer>();
		
		int levelset = 0;
		quiz_no = no;

		// Quiz numbers map to board sizes by thresholds, largest first: at or above ST_QUIZ_20_NUM
		// gives 20x20, and so on down to 5x5 below ST_QUIZ_10_NUM.
		if(no >= Define.ST_QUIZ_20_NUM)
		{
			levelset = 3;
		}else if(no >= Define.ST_QUIZ_15_NUM)
		{
			levelset = 2;
		}else if(no >= Define.ST_QUIZ_10_NUM)
		{
			levelset = 1;
		}else
		{
			levelset = 0;
		}

		switch(levelset)
		{
		case 0:
		default:
			base_pic = Resources.Load<Sprite>("Img/back_5_5");
			tableSize = 5;
			basePosX = Define.POS_X_BASE_5;
			basePosY = Define.POS_Y_BASE_5;
			baseSize = Define.BASE_SIZE_5;

			scaleRate = Define.SCALE_5;

			break;
		case 1:
			base_pic = Resources.Load<Sprite>("Img/back_10_10");
			tableSize = 10;
			basePosX = Define.POS_X_BASE_10;
			basePosY = Define.POS_Y_BASE_10;
			baseSize = Define.BASE_SIZE_10;

			scaleRate = Define.SCALE_10;			
			break;
		case 2:
			base_pic = Resources.Load<Sprite>("Img/back_15_15");
			tableSize = 15;
			basePosX = Define.POS_X_BASE_15;
			basePosY = Define.POS_Y_BASE_15;
			baseSize = Define.BASE_SIZE_15;

			scaleRate = Define.SCALE_15;
			break;
		case 3:
			base_pic = Resources.Load<Sprite>("Img/back_20_20");
			tableSize = 20;
			basePosX = Define.POS_X_BASE_20;
			basePosY = Define.POS_Y_BASE_20;
			baseSize = Define.BASE_SIZE_20;

			scaleRate = Define.SCALE_20;
			break;
		}

		rend.sprite = base_pic;
		
		//マス目の生成
		cellset = new cell[tableSize,tableSize];
		for(int i = 0;i < tableSize;i++)
		{
			for(int j = 0;j < tableSize;j++)
			{
				Vector3 tempPos = new Vector3(basePosX + baseSize * i,basePosY + baseSize * j,-0.1f);
				GameObject tempObj = (GameObject)Instantiate(Resources.Load("Prefab/baseCell"),tempPos,Quaternion.identity);
				cellset[i,j] = tempObj.GetComponent<cell>();
				cellset[i,j].SetScale(scaleRate);
			}
		}

		ansSize = Mathf.CeilToInt(tableSize / 2.0f);
		//数値テーブルの生成
		num_cellset_U = new num_cell[tableSize,ansSize];
		for(int i = 0;i < tableSize;i++)
		{
			for(int j = 0;j < ansSize;j++)
			{
				// Slot j sits j*0.5 cells above the row at index tableSize, which is one cell
				// above the top row; 20x20 boards use 0.85 spacing and scale 1.25, and the two
				// quiz numbers tested here use 0.4 and 0.7. For example, on 5x5 slot 2 lands at
				// basePosY + 6*baseSize.
				if(tableSize == 20)
				{
					Vector3 tempPos = new Vector3(basePosX + baseSize * i,basePosY + baseSize * (j * 0.85f + tableSize),-0.2f);
					GameObject tempObj = (GameObject)Instantiate(Resources.Load("Prefab/game_num"),tempPos,Quaternion.identity);
					num_cellset_U[i,j] = tempObj.GetComponent<num_cell>();
					num_cellset_U[i,j].SetScale(scaleRate*1.25f);
				}else if(quiz_no + 1 == 616 || quiz_no + 1 == 735)
				{
					Vector3 tempPos = new Vector3(basePosX + baseSize * i,basePosY + baseSize * (j * 0.4f + tableSize),-0.2f);
					GameObject tempObj = (GameObject)Instantiate(Resources.Load("Prefab/game_num"),tempPos,Quaternion.identity);
					num_cellset_U[i,j] = tempObj.GetComponent<num_cell>();
					num_cellset_U[i,j].SetScale(scaleRate*0.7f);
				}else
				{
					Vector3 tempPos = new Vector3(basePosX + baseSize * i,basePosY + baseSize * (j * 0.5f + tableSize),-0.2f);
					GameObject tempObj = (GameObject)Instantiate(Resources.Load("Prefab/game_num"),tempPos,Quaternion.identity);
					num_cellset_U[i,j] = tempObj.GetComponent<num_cell>();
					num_cellset_U[i,j].SetScale(scaleRate*0.8f);
				}
			}
		}

		num_cellset_L = new num_cell[ansSize,tableSize];
		for(int i = 0;i < ansSize;i++)
		{
			for(int j = 0;j < tableSize;j++)
			{
				// Slot i sits (i*spacing + 1) cells left of column 0, with the same spacing and
				// scale choices as the column clues except for a single quiz number.
				if(tableSize == 20)
				{
					Vector3 tempPos = new Vector3(basePosX - baseSize * (i * 0.85f + 1.0f),basePosY + baseSize * j,-0.2f);
					GameObject tempObj = (GameObject)Instantiate(Resources.Load("Prefab/game_num"),tempPos,Quaternion.identity);
					num_cellset_L[i,j] = tempObj.GetComponent<num_cell>();
					num_cellset_L[i,j].SetScale(scaleRate*1.25f);
				}else if(quiz_no + 1 == 609)
				{
					Vector3 tempPos = new Vector3(basePosX - baseSize * (i * 0.4f + 1.0f),basePosY + baseSize * j,-0.2f);
					GameObject tempObj = (GameObject)Instantiate(Resources.Load("Prefab/game_num"),tempPos,Quaternion.identity);
					num_cellset_L[i,j] = tempObj.GetComponent<num_cell>();
					num_cellset_L[i,j].SetScale(scaleRate*0.75f);
				}else
				{
					Vector3 tempPos = new Vector3(basePosX - baseSize * (i * 0.5f + 1.0f),basePosY + baseSize * j,-0.2f);
					GameObject tempObj = (GameObject)Instantiate(Resources.Load("Prefab/game_num"),tempPos,Quaternion.identity);
					num_cellset_L[i,j] = tempObj.GetComponent<num_cell>();
					num_cellset_L[i,j].SetScale(scaleRate*0.8f);
				}
			}
		}

		//チェックバーの生成
		checkBar_U = (GameObject)Instantiate(Resources.Load("Prefab/cursorBar"),new Vector3(basePosX + baseSize * 0,basePosY + baseSize * (1.5f + tableSize),-0.2f),Quaternion.identity);
		// Both bars start hidden; checkBar_L is turned so its up axis points left and lies along a
		// row, and setCheckBarPos moves both bars once check mode shows them.
		checkBar_L = (GameObject)Instantiate(Resources.Load("Prefab/cursorBar"),new Vector3(basePosX - baseSize * 2.5f,basePosY + baseSize * (tableSize - 1),-0.2f),Quaternion.FromToRotation(Vector3.up,Vector3.left));
		checkBar_U.SetActive(false);
		checkBar_L.SetActive(false);

		SpriteRenderer tempSpr;
		// Size 5 keeps the prefab's own sprite; larger boards load a matching sprite and set the
		// bar length used by setCheckBarPos.
		switch(levelset)
		{
		case 0:
		default:
			checkBarSize = Define.CheckBarSize_5;
			break;
		case 1:
			tempSpr = checkBar_U.GetComponent<SpriteRenderer>();
			tempSpr.sprite = Resources.Load<Sprite>("Img/cursor_10");
			tempSpr = checkBar_L.GetComponent<SpriteRenderer>();
			tempSpr.sprite = Resources.Load<Sprite>("Img/cursor_10");
			checkBarSize = Define.CheckBarSize_10;
			break;
		case 2:
			tempSpr = checkBar_U.GetComponent<SpriteRenderer>();
			tempSpr.sprite = Resources.Load<Sprite>("Img/cursor_15");
			tempSpr = checkBar_L.GetComponent<SpriteRenderer>();
			tempSpr.sprite = Resources.Load<Sprite>("Img/cursor_15");
			checkBarSize = Define.CheckBarSize_15;
			break;
		case 3:
			tempSpr = checkBar_U.GetComponent<SpriteRenderer>();
			tempSpr.sprite = Resources.Load<Sprite>("Img/cursor_20");
			tempSpr = checkBar_L.GetComponent<SpriteRenderer>();
			tempSpr.sprite = Resources.Load<Sprite>("Img/cursor_20");
			checkBarSize = Define.CheckBarSize_20;
			break;
		}

		checkOnF = false;
		checkOnX = 0;
		// Cursor and stroke anchor both start at the top-left cell, column 0, row tableSize - 1.
		checkOnY = tableSize - 1;

		drawStartX = 0;
		drawStartY = tableSize - 1;

		clearBG.SetActive(false);
		clearWord1.SetActive(false);
		clearWord2.SetActive(false);
		clearTitleBase.SetActive(false);
		clearTitle.SetActive(false);

		//クイズタイトルの処理
		TextMesh tempText = clearTitle.GetComponent<TextMesh>();
		// Any system language other than Japanese gets the English title. Longer titles get a
		// smaller scale: a 20-character English title gets 0.06, and so does a 12-character
		// Japanese one.
		string systemLanguage = Application.systemLanguage.ToString();
		string tempStr = Define.QuestionA_text[no];
		if(systemLanguage != "Japanese")
		{
			tempStr = Define.QuestionA_text_en[no];
		}
		tempText.text = tempStr;

		if(systemLanguage != "Japanese")
		{
			if(tempStr.Length > 32)
			{
				tempText.transform.localScale = new Vector3(0.04f,0.04f,1);
			}else if(tempStr.Length > 24)
			{
				tempText.transform.localScale = new Vector3(0.05f,0.05f,1);
			}else if(tempStr.Length > 15)
			{
				tempText.transform.localScale = new Vector3(0.06f,0.06f,1);
			}else
			{
				tempText.transform.localScale = new Vector3(0.08f,0.08f,1);
			}
		}else
		{		
			if(tempStr.Length > 14)
			{
				tempText.transform.localScale = new Vector3(0.05f,0.05f,1);
			}else if(tempStr.Length > 10)
			{
				tempText.transform.localScale = new Vector3(0.06f,0.06f,1);
			}else
			{
				tempText.transform.localScale = new Vector3(0.08f,0.08f,1);
			}
		}

		soundWork.playBGM(SoundWork.BGM_GAME);

		cusorCancelArea.SetActive(false);

		// The cancel area is offset from the top-left cell by half a cell plus fixed amounts, so
		// it stays at the same corner on every board size.
		Vector3 cusorPos = new Vector3(basePosX - 0.5f*baseSize - 0.605f,basePosY + (baseSize*(tableSize - 0.5f) + 0.775f),-0.02f);
		cusorCancelArea.transform.localPosition = cusorPos;

		cusorCancelAreaObj = cusorCancelArea.GetComponent<colAera>();

		//クイズ番号とその難易度表示
		Vector3 quizTitlePos = new Vector3(basePosX - 0.5f*baseSize - 1.055f,basePosY + (baseSize*(tableSize - 0.5f) + 0.975f),-0.01f);
		quizTitle.transform.localPosition = quizTitlePos;

		TextMesh quizText = quizTitle.GetComponent<TextMesh>();
		string quizLabel = "No. ";

		// Pads to four digits: quiz_no 6 gives "No. 0007"; numbers from 1000 up are shown
		// unpadded.
		if(quiz_no + 1 < 10)
		{
			quizLabel = quizLabel + "000";
		}else if(quiz_no + 1 < 100)
		{
			quizLabel = quizLabel + "00";
		}else if(quiz_no + 1 < 1000)
		{
			quizLabel = quizLabel + "0";
		}

		quizLabel = quizLabel + (quiz_no+1).ToString();

		if(levelset == 0)
		{
			quizLabel = quizLabel + "\n(5 x 5)";
		}else if(levelset == 1)
		{
			quizLabel = quizLabel + "\n(10 x 10)";
		}else if(levelset == 2)
		{
			quizLabel = quizLabel + "\n(15 x 15)";
		}else if(levelset == 3)
		{
			quizLabel = quizLabel + "\n(20 x 20)";
		}

		quizText.text = quizLabel;

		// Set only after everything above exists, so the next mainWork call can run SetInitial.
		loadF = true;

		adbanner.Instance.showTopOnly();

		//チェックメニュー
		cmCheckMenu = (GameObject) Instantiate(Resources.Load("Prefab/cmCheckMenu"),new Vector3(0f,0f,-7f),Quaternion.identity);

		// The check menu is shown only when the clear count is exactly 5; otherwise it is hidden
		// and the other ad call runs.
		int openCM = PlayerPrefs.GetInt("CLEARTIMES");
		if(openCM == 5)
		{
			cmCheckMenu.SetActive(true);
		}else
		{
			cmCheckMenu.SetActive(false);
			adbanner.Instance.showNend();
		}
	}
	

	//ゲーム処理
	void gameWork()
	{
		//マス選択
		for(int tX = 0;tX < tableSize;tX++)
		{
			// Normal-mode input. Each cell's preview, cross highlight and frame are cleared first,
			// so only what this frame sets stays visible.
			for(int tY = 0;tY < tableSize;tY++)
			{
				cellset[tX,tY].setTempRender(0,0);	
				cellset[tX,tY].SetCheckOn(false);		
				cellset[tX,tY].SetCheckFrame(false);
			}
		}

		if(checkOnF)
		{
			for(int chkX = 0;chkX < tableSize;chkX++)
			{
				cellset[chkX,checkOnY].SetCheckOn(true);
				cellset[checkOnX,chkX].SetCheckOn(true);
			}
			setCheckBarPos();
		}

		if(drawF == 0)
		{
			// A press on a cell makes it the stroke anchor and, outside check mode, starts the
			// stroke at once.
			if(Input.GetMouseButtonDown(0))
			{
				for(int tX = 0;tX < tableSize;tX++)
				{
					for(int tY = 0;tY < tableSize;tY++)
					{
						if(cellset[tX,tY].isInbox())
						{
							drawStartX = tX;
							drawStartY = tY;

							checkOnX = tX;
							checkOnY = tY;

							if(checkOnF)
							{
								checkWorkFrame++;
							}else
							{
								setDrawStart();
							}
							
							drawStartWay = 0;
						}
					}
				}
			}
		}

		if(checkWorkFrame > 0)
		{
			if(Input.GetMouseButton(0))
			{
				checkWorkFrame++;
				// 12 frames is about 0.2 s at the 60 fps target set in LoadData.
				if(checkWorkFrame > 12)
				{
					setDrawStart();
				}
			}
			if(Input.GetMouseButtonUp(0))
			{
				checkWorkFrame = 0;
			}
		}

		// While dragging, the cell under the pointer sets the run's end. A run is one straight
		// line from the anchor, so the direction is locked at the first move off the anchor.
		if(drawF == 1)
		{
			if(Input.GetMouseButton(0))
			{
				for(int tX = 0;tX < tableSize;tX++)
				{
					for(int tY = 0;tY < tableSize;tY++)
					{
						if(cellset[tX,tY].isInbox())
						{
							// Coming back onto the anchor cell unlocks the direction.
							if(tX == drawStartX && tY == drawStartY)
							{
								drawStartWay = 0;
							}

							// Vertical only if the first move stays in the anchor's column. From
							// anchor (2,2), a first move to (3,3) takes the horizontal branch and
							// previews (2,2) to (3,2). Once locked to 1 the run follows only the
							// pointer's row, and once locked to 2 only its column.
							if((tX == drawStartX && drawStartWay == 0) || drawStartWay == 1)
							{
								if(drawStartWay == 0 && drawStartY != tY)
								{
									drawStartWay = 1;
								}

								if(drawStartY > tY)
								{
									for(int miY = 0;miY < (drawStartY - tY) + 1;miY++)
									{
										// The second argument counts cells from the anchor,
										// starting at 1. With the anchor at y=4 and the pointer at
										// y=1, rows 4, 3, 2 and 1 get 1 to 4.
										cellset[drawStartX,drawStartY - miY].setTempRender(clearDrawF,miY + 1);
									}
								}else
								{
									for(int plY = 0;plY < (tY - drawStartY) + 1;plY++)
									{
										cellset[drawStartX,drawStartY + plY].setTempRender(clearDrawF,plY + 1);
									}
								}

								checkOnX = drawStartX;
								checkOnY = tY;
							}else
							{
								if(drawStartWay == 0 && drawStartX != tX)
								{
									drawStartWay = 2;
								}

								if(drawStartX > tX)
								{
									for(int miX = 0;miX < (drawStartX - tX) + 1;miX++)
									{
										cellset[drawStartX - miX,drawStartY].setTempRender(clearDrawF,miX + 1);
									}
								}else
								{
									for(int plX = 0;plX < (tX - drawStartX) + 1;plX++)
									{
										cellset[drawStartX + plX,drawStartY].setTempRender(clearDrawF,plX + 1);
									}
								}

								checkOnX = tX;
								checkOnY = drawStartY;
							}
						}
					}
				}
			}
			// Release writes the same run, ending at the cell under the pointer; if the pointer is
			// off the board no cell is written, but the stroke still ends and the board is saved.
			if(Input.GetMouseButtonUp(0))
			{
				drawF = 0;
				
				for(int tX = 0;tX < tableSize;tX++)
				{
					for(int tY = 0;tY < tableSize;tY++)
					{
						if(cellset[tX,tY].isInbox())
						{
							if((tX == drawStartX && drawStartWay == 0) || drawStartWay == 1)
							{
								if(drawStartY > tY)
								{
									for(int miY = 0;miY < (drawStartY - tY) + 1;miY++)
									{
										cellset[drawStartX,drawStartY - miY].setRender(clearDrawF);
									}
								}else
								{
									for(int plY = 0;plY < (tY - drawStartY) + 1;plY++)
									{
										cellset[drawStartX,drawStartY + plY].setRender(clearDrawF);
									}
								}
							}else
							{
								if(drawStartX > tX)
								{
									for(int miX = 0;miX < (drawStartX - tX) + 1;miX++)
									{
										cellset[drawStartX - miX,drawStartY].setRender(clearDrawF);
									}
								}else
								{
									for(int plX = 0;plX < (tX - drawStartX) + 1;plX++)
									{
										cellset[drawStartX + plX,drawStartY].setRender(clearDrawF);
									}
								}
							}
						}
					}
				}

				// Preview marks are cleared so only the written states remain.
				for(int tX = 0;tX < tableSize;tX++)
				{
					for(int tY = 0;tY < tableSize;tY++)
					{
						cellset[tX,tY].setTempRender(0,0);
					}
				}
				clearDrawF = 0;

				checkWorkFrame = 0;

				if(workType == 3)
				{
					soundWork.playSE(SoundWork.SE_E06);
				}else
				{
					soundWork.playSE(SoundWork.SE_E07);
				}

				saveContinueGame();
			}
		}

	}

	//ゲーム処理（カーソル変更）
	void gameWorkCusor()
	{
		//マス選択
		for(int tX = 0;tX < tableSize;tX++)
		{
			// Cursor-mode input: a short tap moves the cursor cell, and a hold longer than 12
			// frames drags a run from the cursor cell by pointer distance rather than by the cell
			// under the pointer.
			for(int tY = 0;tY < tableSize;tY++)
			{
				cellset[tX,tY].setTempRender(0,0);
				cellset[tX,tY].SetCheckOn(false);	
				cellset[tX,tY].SetCheckFrame(false);
			}
		}

		if(checkOnF)
		{
			for(int chkX = 0;chkX < tableSize;chkX++)
			{
				cellset[chkX,checkOnY].SetCheckOn(true);
				cellset[checkOnX,chkX].SetCheckOn(true);
			}
			setCheckBarPos();
		}

		if(drawF == 0 && checkWorkFrame == 0)
		{
			// The press picks no cell here; it only starts the hold count and records where the
			// pointer began.
			if(Input.GetMouseButtonDown(0))
			{
				checkWorkFrame++;
				cusorStart = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				
			}
		}

		if(checkWorkFrame > 0)
		{
			if(Input.GetMouseButton(0))
			{
				checkWorkFrame++;
			}
			if(Input.GetMouseButtonUp(0))
			{
				// A release before 12 frames is a tap: the tapped cell becomes the cursor and the
				// anchor of the next stroke.
				if(checkWorkFrame < 12)
				{
					for(int tX = 0;tX < tableSize;tX++)
					{
						for(int tY = 0;tY < tableSize;tY++)
						{
							if(cellset[tX,tY].isInbox())
							{
								drawStartX = tX;
								drawStartY = tY;

								checkOnX = tX;
								checkOnY = tY;

								drawStartWay = 0;
							}
						}
					}
				}
			}

			// Past 12 frames the stroke starts at the anchor and the cancel area shows.
			// setDrawStart runs again on each held frame, but it reads the anchor cell, which is
			// written only on release, so clearDrawF stays the same.
			if(checkWorkFrame > 12)
			{
				cusorCancelArea.SetActive(true);
				setDrawStart();
			}
			if(Input.GetMouseButtonUp(0))
			{
				checkWorkFrame = 0;
			}
		}

		if(drawF == 1)
		{
			Vector3 mouseTap = Camera.main.ScreenToWorldPoint(Input.mousePosition);

			int mX;
			int mY;

			if(tableSize > 10)
			{
				// Pointer travel is converted to whole cells and rounded to the nearest. For example,
				// with baseSize 0.43, a move of +0.5 units gives round(1.16) = 1 cell.
				mX = Mathf.RoundToInt((mouseTap.x - cusorStart.x)/(baseSize * 1.0f));
				mY = Mathf.RoundToInt((mouseTap.y - cusorStart.y)/(baseSize * 1.0f));
			}else
			{
				mX = Mathf.RoundToInt((mouseTap.x - cusorStart.x)/(baseSize * 1.0f));
				mY = Mathf.RoundToInt((mouseTap.y - cusorStart.y)/(baseSize * 1.0f));
			}

			// The end is the anchor plus the pointer's travel in cells, held to the board: on a
			// 10x10 board, an anchor at column 3 and a travel of -5 give -2, clamped to 0.
			int tX = drawStartX + mX;
			int tY = drawStartY + mY;

			if(tX < 0)
			{
				tX = 0;
			}
			if(tX >= tableSize)
			{
				tX = tableSize - 1;
			}
			if(tY < 0)
			{
				tY = 0;
			}
			if(tY >= tableSize)
			{
				tY = tableSize - 1;
			}

			if(Input.GetMouseButton(0))
			{
				// While the pointer is over the cancel area nothing is previewed.
				if(!cusorCancelAreaObj.isInbox())
				{
					if(tX == drawStartX && tY == drawStartY)
					{
						drawStartWay = 0;
					}
					if((tX == drawStartX && drawStartWay == 0) || drawStartWay == 1)
					{
						if(drawStartWay == 0 && drawStartY != tY)
						{
							drawStartWay = 1;
						}

						if(drawStartY > tY)
						{
							for(int miY = 0;miY < (drawStartY - tY) + 1;miY++)
							{
								cellset[drawStartX,drawStartY - miY].setTempRender(clearDrawF,miY + 1);
							}
						}else
						{
							for(int plY = 0;plY < (tY - drawStartY) + 1;plY++)
							{
								cellset[drawStartX,drawStartY + plY].setTempRender(clearDrawF,plY + 1);
							}
						}
						
						checkOnX = drawStartX;
						checkOnY = tY;
					}else
					{
						if(drawStartWay == 0 && drawStartX != tX)
						{
							drawStartWay = 2;
						}

						if(drawStartX > tX)
						{
							for(int miX = 0;miX < (drawStartX - tX) + 1;miX++)
							{
								cellset[drawStartX - miX,drawStartY].setTempRender(clearDrawF,miX + 1);
							}
						}else
						{
							for(int plX = 0;plX < (tX - drawStartX) + 1;plX++)
							{
								cellset[drawStartX + plX,drawStartY].setTempRender(clearDrawF,plX + 1);
							}
						}

						checkOnX = tX;
						checkOnY = drawStartY;
					}
				}
			}
			if(Input.GetMouseButtonUp(0))
			{
				drawF = 0;

				// Releasing over the cancel area drops the stroke, with no cells written and no
				// sound.
				if(!cusorCancelAreaObj.isInbox())
				{				
					if((tX == drawStartX && drawStartWay == 0) || drawStartWay == 1)
					{
						if(drawStartY > tY)
						{
							for(int miY = 0;miY < (drawStartY - tY) + 1;miY++)
							{
								cellset[drawStartX,drawStartY - miY].setRender(clearDrawF);
							}
						}else
						{
							for(int plY = 0;plY < (tY - drawStartY) + 1;plY++)
							{
								cellset[drawStartX,drawStartY + plY].setRender(clearDrawF);
							}
						}
					}else
					{
						if(drawStartX > tX)
						{
							for(int miX = 0;miX < (drawStartX - tX) + 1;miX++)
							{
								cellset[drawStartX - miX,drawStartY].setRender(clearDrawF);
							}
						}else
						{
							for(int plX = 0;plX < (tX - drawStartX) + 1;plX++)
							{
								cellset[drawStartX + plX,drawStartY].setRender(clearDrawF);
							}
						}
					}

					if(workType == 3)
					{
						soundWork.playSE(SoundWork.SE_E06);
					}else
					{
						soundWork.playSE(SoundWork.SE_E07);
					}

					// The run's end becomes the next anchor, so consecutive strokes continue from
					// where the last one stopped.
					drawStartX = checkOnX;
					drawStartY = checkOnY;

				}

				for(int loopX = 0;loopX < tableSize;loopX++)
				{
					for(int loopY = 0;loopY < tableSize;loopY++)
					{
						cellset[loopX,loopY].setTempRender(0,0);
					}
				}
				clearDrawF = 0;

				checkWorkFrame = 0;
				cusorCancelArea.SetActive(false);

				saveContinueGame();
			}
		}
	}

	/// <summary>
	/// Starts a stroke. clearDrawF becomes 2 when the anchor already holds the state paired with
	/// the current tool (1 with pen, 2 with pin, 3 with memo), otherwise 1; the value is passed
	/// unchanged to every cell of the stroke.
	/// </summary>
	void setDrawStart()
	{
		drawF = 1;

		clearDrawF = 1;

		switch(cellset[drawStartX,drawStartY].GetState())
		{
		case 0:
			break;
		case 1:
			if(workType == 3)
			{
				clearDrawF = 2;
			}
			break;
		case 2:
			if(workType == 2)
			{
				clearDrawF = 2;
			}			
			break;
		case 3:
			if(workType == 1)
			{
				clearDrawF = 2;
			}
			break;
		}
	}

	void setCheckBarPos()
	{
		// The top bar follows the cursor column and the left bar the cursor row; each sits beyond
		// the grid, offset by half a cell plus half its own length, so its end touches the board.
		Vector3 barPos = new Vector3(basePosX + baseSize * checkOnX,basePosY + baseSize * (tableSize - 0.5f) + checkBarSize/2.0f,-0.2f);
		checkBar_U.transform.position = barPos;

		barPos = new Vector3(basePosX - baseSize*0.5f - checkBarSize/2.0f,basePosY + baseSize * checkOnY,-0.2f);
		checkBar_L.transform.position = barPos;

		cellset[checkOnX,checkOnY].SetCheckFrame(true);
	}

	//解答判定
	void checkWork()
	{
		// Compares every filled line with its clues, not with the answer picture, so any fill that
		// meets all clues wins. Lines that match turn their clue numbers blue, and lines that
		// don't return them to normal.
		int checkRight = 0;

		for(int i = 0;i < tableSize;i++)
		{
			if(checkColumn(i))
			{
				for(int j = 0;j < ansSize;j++)
				{
					num_cellset_U[i,j].setBlue();
				}
				checkRight++;
			}else
			{
				for(int j = 0;j < ansSize;j++)
				{
					num_cellset_U[i,j].setNomal();
				}

			}
			if(checkRow(i))
			{
				for(int j = 0;j < ansSize;j++)
				{
					num_cellset_L[j,i].setBlue();
				}
				checkRight++;
			}else
			{
				for(int j = 0;j < ansSize;j++)
				{
					num_cellset_L[j,i].setNomal();
				}
			}
		}

		// A win needs every column and every row to match: 2 * tableSize lines, or 10 on a 5x5
		// board.
		if(checkRight == (tableSize * 2))
		{
			clearWorkF = 1;
			
			saveloadObj.saveCleard(quiz_no,1);
			for(int i = 0;i < tableSize;i++)
			{
				for(int j = 0;j < tableSize;j++)
				{
					// Saved cells are reset to 0 so continuing this quiz later starts from an
					// empty board.
					saveloadObj.saveCell(i,j,0);
				}
			}
		}
	}

	/// <summary>
	/// Walks the column bottom to top, in the order setQuiz stored the clues. numV counts the cells
	/// still owed to the current clue, and only state 1 counts as filled, so pins and memos act as
	/// gaps. With clues 2,1 and states 1,1,0,1,0, the first run brings numV to 0 and loads 1, the
	/// second brings it to 0 and loads the empty third slot, and the column matches.
	/// </summary>
	bool checkColumn(int x)
	{
		int numV;
		int set = 0;

		numV = num_cellset_U[x,set].numData;
		
		for(int n = 0;n < tableSize;n++)
		{
			if(cellset[x,n].GetState() == 1)
			{
				while(cellset[x,n].GetState() == 1)
				{
					n++;
					numV--;

					// A run that reaches the top edge passes only if it used up its clue and the
					// next slot is zero or absent.
					if(n >= tableSize)
					{
						//数値が残ってないなら
						if(numV == 0)
						{
							//次に行けるか
							set++;
							if(set >= ansSize)
							{
								return true;
							}else
							{
								numV = num_cellset_U[x,set].numData;
								if(numV == 0)
								{
									//テーブルが全て未チェックならTrue
									return true;
								}else
								{							
									return false;
								}
							}
						}else
						{
							return false;
						}
					}
				}
				// The run must match its clue exactly: a shorter run leaves numV above 0 and a
				// longer one drives it below 0, and both fail here.
				if(numV == 0 && n <= tableSize && set < ansSize)
				{
					set++;
					if(set < ansSize)
					{
						numV = num_cellset_U[x,set].numData;
					}
					// Steps back so the for loop's increment lands on the cell that ended the run.
					n--;
				}else
				{
					return false;
				}
			}
		}

		// After the last run, the clue now loaded must be zero, so a column with fewer runs than
		// clues fails.
		if(numV == 0)
		{
			return true;
		}else
		{
			return false;
		}
	}

	/// <summary>
	/// Same walk as checkColumn, but from right to left, matching setQuiz's order for row clues.
	/// </summary>
	bool checkRow(int y)
	{
		int numV;
		int set = 0;

		numV = num_cellset_L[set,y].numData;
		
		for(int n = tableSize - 1;n >= 0;n--)
		{
			if(cellset[n,y].GetState() == 1)
			{
				while(cellset[n,y].GetState() == 1)
				{
					n--;
					numV--;

					if(n < 0)
					{
						//数値が残ってないなら
						if(numV == 0)
						{
							//次に行けるか
							set++;
							if(set >= ansSize)
							{
								return true;
							}else
							{
								numV = num_cellset_L[set,y].numData;
								if(numV == 0)
								{
									//テーブルが全て未チェックならTrue
									return true;
								}else
								{							
									return false;
								}
							}
						}else
						{
							return false;
						}
					}
				}
				if(numV == 0 && n >= -1 && set < ansSize)
				{
					set++;
					if(set < ansSize)
					{
						numV = num_cellset_L[set,y].numData;
					}
					n++;
				}else
				{
					return false;
				}
			}
		}

		if(numV == 0)
		{
			return true;
		}else
		{
			return false;
		}
	}

	//ボタン設定切り替え
	void SetBtnCange(int target)
	{
		// Buttons 1 to 3 act as a radio group: all three are turned off, then the chosen one is
		// turned on and becomes workType. Button 0 toggles check mode instead.
		if(target != 0)
		{
			// In check mode, pressing the tool that is already selected flips the cursor cell
			// instead of only reselecting.
			if(checkOnF && workType == target)
			{
				cellset[checkOnX,checkOnY].setRenderRev();
			}

			for(int i = 1 ;i < 4;i++)
			{
				btnSet[i].SetOff();
			}
			workType = target;
			btnSet[target].SetOn();

			if(target == 2)
			{
				soundWork.playSE(SoundWork.SE_E07);
			}else if(target == 1)
			{
				soundWork.playSE(SoundWork.SE_E07);
			}else if(target == 3)
			{
				soundWork.playSE(SoundWork.SE_E06);
			}
		}else
		{
			// checkOnF follows the switch's new state. Turning it off clears every cross highlight
			// and hides both bars; turning it on keeps the previous cursor cell.
			btnSet[target].SetRev();

			checkOnF = false;
			if(btnSet[0].GetState() == 1)
			{
				checkOnF = true;
				checkBar_U.SetActive(true);
				checkBar_L.SetActive(true);
			}

			if(!checkOnF)
			{
				for(int tX = 0;tX < tableSize;tX++)
				{
					for(int tY = 0;tY < tableSize;tY++)
					{
						cellset[tX,tY].SetCheckOn(false);
					}
				}
				checkBar_U.SetActive(false);
				checkBar_L.SetActive(false);
			}

			soundWork.playSE(SoundWork.SE_E05);
		}

	}

	//初期化処理
	void SetInitial()
	{
		// Each button gets its role. SetPenMode then pushes LoadData's default tool, pen, to every
		// cell.
		btnSet[0].SetSwitch();
		btnSet[1].SetMemo();
		btnSet[2].SetPin();
		btnSet[3].SetPen();

		initF = true;
		SetPenMode();

		// Must run after the grid and clue cells exist, which LoadData guarantees on the previous
		// frame.
		setQuiz();
	}	

	/// <summary>
	/// Loads the quiz picture into the cells as answer data, derives the clues from it, and pins
	/// every line whose clue is 0.
	/// </summary>
	void setQuiz()
	{

		question.getQpic(quiz_no);	

		for(int tX = 0;tX < tableSize;tX++)
		{
			for(int tY = 0;tY < tableSize;tY++)
			{
				if(question.getPixel(tX,tY))
				{
					cellset[tX,tY].SetData(1);
				}
			}
		}

		int numCount;
		int numCount2 = 0;

		for(int i = 0;i < tableSize;i++)
		{
			numCount = 0;
			numCount2 = 0;

			for(int j = 0;j < tableSize;j++)
			{
				if(cellset[i,j].GetData() == 1)
				{
					numCount++;
				}else
				{
					// A run is stored when a gap ends it. Slots never overflow, because a line of
					// n cells holds at most ceil(n/2) runs.
					if(numCount > 0)
					{
						num_cellset_U[i,numCount2].setNum(numCount);
						numCount = 0;
						numCount2++;
					}
				}
			}
			// Stores the run that reaches the top edge, or a single 0 for a column with no filled
			// cell. With data 1,1,0,1,1 from the bottom, slot 0 gets 2 at the gap and slot 1 gets
			// the trailing 2.
			if(numCount2 == 0 || numCount > 0)
			{
				num_cellset_U[i,numCount2].setNum(numCount);
			}
		}

		//空白マスへのチェック
		for(int i = 0;i < tableSize;i++)
		{
			// A column with clue 0 must stay empty, so each of its cells gets a fixed pin.
			if(num_cellset_U[i,0].numData == 0)
			{
				for(int j = 0;j < tableSize;j++)
				{
					cellset[i,j].setStaticPin();
				}
			}
		}

		for(int i = 0;i < tableSize;i++)
		{
			numCount = 0;
			numCount2 = 0;

			// Rows are counted right to left, so slot 0 holds the right-most run, the one placed
			// nearest the grid.
			for(int j = tableSize - 1;j >= 0;j--)
			{
				if(cellset[j,i].GetData() == 1)
				{
					numCount++;
				}else
				{
					if(numCount > 0)
					{
						num_cellset_L[numCount2,i].setNum(numCount);
						numCount = 0;
						numCount2++;
					}
				}
			}
			if(numCount2 == 0 || numCount > 0)
			{
				num_cellset_L[numCount2,i].setNum(numCount);
			}
		}

		//空白マスへのチェック
		for(int i = 0;i < tableSize;i++)
		{
			if(num_cellset_L[0,i].numData == 0)
			{
				for(int j = 0;j < tableSize;j++)
				{
					cellset[j,i].setStaticPin();
				}
			}
		}
	}

	/// <summary>
	/// Sets every cell's mode from workType; any value other than 1 or 2 means pen.
	/// </summary>
	void SetPenMode()
	{
		for(int tX = 0;tX < tableSize;tX++)
		{
			for(int tY = 0;tY < tableSize;tY++)
			{
				switch(workType)
				{
				case 1:
					cellset[tX,tY].setMemo();
					break;
				case 2:
					cellset[tX,tY].setPin();
					break;
				default:
					cellset[tX,tY].setPen();
					break;
				}
			}
		}
	}

	/// <summary>
	/// Clear sequence, one step per call: 1 resets highlights and clues, 2 reveals the answer, 3
	/// moves and shrinks the board to the centre, 4 shows the title and fireworks, and 5 waits for
	/// a tap and leaves.
	/// </summary>
	void showClearQuiz()
	{
		//最初の待ち
		if(clearWorkF == 1)
		{
			for(int tX = 0;tX < tableSize;tX++)
			{
				for(int tY = 0;tY < tableSize;tY++)
				{
					cellset[tX,tY].SetCheckOn(false);
					cellset[tX,tY].SetCheckFrame(false);
				}
			}

			checkBar_U.SetActive(false);
			checkBar_L.SetActive(false);

			for(int tX = 0;tX < tableSize;tX++)
			{
				for(int i = 0;i < ansSize;i++)
				{
					num_cellset_U[tX,i].clear();
					num_cellset_L[i,tX].clear();
				}
			}

			clearBG.SetActive(true);

			checkOnX = 0;
			checkOnY = tableSize - 1;

			frameCnt = 0;

			soundWork.stopBGM();

			clearWorkF = 2;
		}
		//答え表示
		else if(clearWorkF == 2)
		{
			// Integer division sets the frames per diagonal from the board size: 5 for 5x5, 4 for
			// 10x10, 3 for 15x15 and 2 for 20x20, so larger boards sweep faster.
			if(frameCnt / (6-tableSize/5) < tableSize * 2)
			{
				for(int tX = 0;tX < tableSize;tX++)
				{
					for(int tY = 0;tY < tableSize;tY++)
					{
						if((tX + tY) == (frameCnt / (6-tableSize/5)) )
						{
							// tY counts from the top, so step 0 reveals the top-left cell and each
							// later step reveals the next diagonal toward the bottom-right.
							cellset[tX,(tableSize - tY - 1)].setClearWork(question.getAnsPixel(tX,(tableSize - tY - 1)));
							soundWork.playSE(SoundWork.SE_E07);
						}
					}
				}
			}else if(frameCnt / (6-tableSize/5) == tableSize * 2)
			{
				soundWork.playSE(SoundWork.SE_E15);
			}

			frameCnt++;

			// The stage lasts 5 * (2 * tableSize + 5) frames whatever the sweep speed: 75 frames
			// on 5x5, 225 on 20x20.
			if(frameCnt/5 >= tableSize * 2 + 5)
			{
				clearWorkF = 3;
				frameCnt = 0;
			}
		}
		//画面中央へ
		else if(clearWorkF == 3)
		{
			if(frameCnt == 0)
			{
				// Offsets that move the grid's centre cell position to the origin, spread over 60
				// frames.
				moveX = -1.0f * (basePosX + baseSize * (tableSize / 2.0f - 0.5f));
				moveY = -1.0f * (basePosY + baseSize * (tableSize / 2.0f - 0.5f));
				
				// The final scale factor is 3.15 / (baseSize * tableSize), so the board ends about
				// 3.15 units wide. A grid 4.5 units wide gives moveScale 0.3, which shrinks cells
				// toward 70% of scaleRate.
				moveScale = 1.0f - 3.15f / (baseSize * tableSize);
				checkOnX = Time.frameCount;
			}

			if(frameCnt < 60)
			{
				for(int tY = 0;tY < tableSize;tY++)
				{
					for(int tX = 0;tX < tableSize;tX++)
					{
						cellset[tX,(tableSize - tY - 1)].movePos(moveX/60.0f,moveY/60.0f);
						// Cells also close in on column ansSize - 1 and on row ansSize - 1 counted
						// from the top, so their spacing shrinks along with their scale; on 5x5
						// that pivot is the centre cell.
						if(tX < ansSize-1)
						{
							cellset[tX,(tableSize - tY - 1)].movePos(baseSize * (ansSize - 1 - tX) * (moveScale/60.0f),0);
						}else if(tX > ansSize-1)
						{
							cellset[tX,(tableSize - tY - 1)].movePos( -1.0f * baseSize * (tX - ansSize + 1) * (moveScale/60.0f),0);
						}

						if(tY < ansSize-1)
						{
							cellset[tX,(tableSize - tY - 1)].movePos(0,-1.0f * baseSize * (ansSize - tY - 1) * (moveScale/60.0f));
						}else if(tY > ansSize-1)
						{
							cellset[tX,(tableSize - tY - 1)].movePos(0,baseSize * (tY - ansSize + 1) * (moveScale/60.0f));
						}
						cellset[tX,(tableSize - tY - 1)].SetScale(scaleRate * (1.0f - moveScale * (frameCnt / 60.0f)));
					}
				}
			}

			frameCnt++;
			
			// Frames 60 to 89 hold the board still before the title.
			if(frameCnt >= 90)
			{
				clearWorkF = 4;
				frameCnt = 0;
			}
		}
		//クリアタイトル表示
		else if(clearWorkF == 4)
		{
			if(frameCnt == 0)
			{
				//クリア回数調整
				int tempClear = PlayerPrefs.GetInt("CLEARTIMES");
				// Counted here, after the animation. The check-menu test in LoadData reads this
				// value.
				PlayerPrefs.SetInt("CLEARTIMES",tempClear + 1);
				
				clearWord1.SetActive(true);
				clearWord2.SetActive(true);
				clearTitleBase.SetActive(true);
				clearTitle.SetActive(true);
			}
			//花火エフェクト
			if(frameCnt == 0)
			{
				// Five fireworks at fixed x positions, each at a random height within the board's
				// vertical span.
				Instantiate(Resources.Load("Prefab/firework"),new Vector3(-2.42f,basePosY + baseSize * tableSize * Random.value,-3),Quaternion.identity);
				Instantiate(Resources.Load("Prefab/firework"),new Vector3(-1.14f,basePosY + baseSize * tableSize * Random.value,-3),Quaternion.identity);
				Instantiate(Resources.Load("Prefab/firework"),new Vector3(0.14f,basePosY + baseSize * tableSize * Random.value,-3),Quaternion.identity);
				Instantiate(Resources.Load("Prefab/firework"),new Vector3(1.42f,basePosY + baseSize * tableSize * Random.value,-3),Quaternion.identity);
				Instantiate(Resources.Load("Prefab/firework"),new Vector3(2.7f,basePosY + baseSize * tableSize * Random.value,-3),Quaternion.identity);

				soundWork.playSE(SoundWork.SE_J09);
			}
			frameCnt++;

			// The stage spans two calls, so the next one moves to 5.
			if(frameCnt > 1)
			{
				clearWorkF = 5;
				frameCnt = 0;
			}
		}
		//リターンまち
		else if(clearWorkF == 5)
		{
			// A press arms the exit and the matching release leaves, so a button already held when
			// the stage began doesn't trigger it.
			if(Input.GetMouseButtonDown(0))
			{
				frameCnt = 1;
			}

			if(frameCnt > 0)
			{
				if(Input.GetMouseButtonUp(0))
				{
					adbanner.Instance.show();
					// Sessions longer than 300 seconds of real time since startTime get the
					// long-session ad call; shorter ones get the interstitial.
					if((Time.realtimeSinceStartup - startTime) > 300)
					{
						adbanner.Instance.showVungle();
					}else
					{
						adbanner.Instance.showInterstitial();
					}

					Application.LoadLevel("StageSelect");
				}
			}

		}
	}

	//すごくおおざっぱに消す
	public void clearAllGame()
	{
		// Resets every cell to state 0, which also removes the fixed pins, so every line with clue
		// 0 is pinned again afterwards.
		for(int tX = 0;tX < tableSize;tX++)
		{
			for(int tY = 0;tY < tableSize;tY++)
			{
				cellset[tX,tY].setRender(0);
			}
		}
		for(int i = 0;i < tableSize;i++)
		{
			if(num_cellset_U[i,0].numData == 0)
			{
				for(int j = 0;j < tableSize;j++)
				{
					cellset[i,j].setStaticPin();
				}
			}
		}
		for(int i = 0;i < tableSize;i++)
		{
			if(num_cellset_L[0,i].numData == 0)
			{
				for(int j = 0;j < tableSize;j++)
				{
					cellset[j,i].setStaticPin();
				}
			}
		}		
	}

	//コンティニュー
	public void continueGame()
	{
		// Wipes the board, then forces each cell to the state saved for it, bypassing the tool
		// mode.
		clearAllGame();

		for(int tX = 0;tX < tableSize;tX++)
		{
			for(int tY = 0;tY < tableSize;tY++)
			{
				cellset[tX,tY].setRenderForce(saveloadObj.getCell(tX,tY));
			}
		}
	}

	//セーブ
	public void saveContinueGame()
	{
		// Writes all tableSize² cell states, 400 on a 20x20 board, after every stroke.
		for(int tX = 0;tX < tableSize;tX++)
		{
			for(int tY = 0;tY < tableSize;tY++)
			{
				saveloadObj.saveCell(tX,tY,cellset[tX,tY].GetState());
			}
		}
	}


	//ゲーム起動・退避・復帰
	void OnApplicationPause(bool pauseStatus){
		// Records when the app was paused. A resume more than 300 real seconds later shows an
		// interstitial and restarts startTime, so the clear-screen ad choice counts from that
		// resume.
		if (pauseStatus) {
			sleepTime = Time.realtimeSinceStartup;
		}else{
			//5分(300秒)以上ていしならば？
			// A resume with no pause before it (sleepTime 0) shows nothing.
			if (sleepTime > 0 && (Time.realtimeSinceStartup - sleepTime) > 300.0f)
			{
				adbanner.Instance.showInterstitial();
				startTime = Time.realtimeSinceStartup;
			}
		}
	}
}
