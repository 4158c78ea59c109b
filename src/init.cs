/*
 * Builds a 5x5 picture-logic board in Start: cells, three clue slots per column above and per row
 * to the left, four tool buttons, and a LoadQuestion component. On the first Update, SetInitial
 * labels the buttons, loads puzzle 84 into the cells' data and writes the run-length clues. After
 * that, each frame a touched button changes the tool pushed to every cell, and checkWork recolors
 * the clues of fully correct lines.
 */
using UnityEngine;

public class init : MonoBehaviour {

	public cell[,] cellset;
	public GameBtn[] btnSet;	// switch:0 memo:1 pin:2 pen:3
	public LoadQuestion question;
	
	public num_cell[,] num_cellset_U;
	public num_cell[,] num_cellset_L;

	private int workType;//pen or pin or memo
	private bool initF;//initial flag
	private int tableSize;
	
	// Use this for initialization
	void Start () {
		tableSize = 5;

		Instantiate(Resources.Load("Prefab/back_10_10"), new Vector3(0 , 0 ,0), Quaternion.identity);
		
		cellset = new cell[5,5];
		btnSet = new GameBtn[4];
		
		float baseX =Define.POS_X_BASE_5;
		float baseY =Define.POS_Y_BASE_5;
		float sizeX = Define.BASE_SIZE_5;
		float sizeY = Define.BASE_SIZE_5;
		
		for(int i=0; i<5; i++) {
			for(int j=0; j<5; j++) {
				// i steps along x and j along y, so cellset[i,j] is column i, row j, with rows
				// rising from baseY.
				Vector3 Vector = new Vector3( baseX+(sizeY*i),baseY+(sizeX*j), 0.0f);
				GameObject tile = (GameObject)Instantiate(Resources.Load("Prefab/baseCell"), Vector, Quaternion.identity);
				cellset[i,j] = tile.GetComponent<cell>();
				cellset[i,j].SetScale(1.0f);
			}	
		}
		
		num_cellset_U = new num_cell[5,3];
		
		for(int i=0; i<5; i++) {
			for(int j=0; j<3; j++) {
				// Column clues sit above the grid: slot j of column i is at row j+5.
				Vector3 Vector = new Vector3( baseX+(sizeX*i),baseY+(sizeY*(j+5)), 0.0f);
				GameObject tile = (GameObject)Instantiate(Resources.Load("Prefab/game_num"), Vector, Quaternion.identity);
				num_cellset_U[i,j] = tile.GetComponent<num_cell>();
			}
		}
		
		num_cellset_L = new num_cell[3,5];
		
		for(int i=0; i<3; i++) {
			for(int j=0; j<5; j++) {
				// Row clues sit left of the grid, each slot index one cell further left.
				Vector3 Vector = new Vector3( baseX-(sizeX*(i+1)),baseY+(sizeY*j), 0.0f);
				GameObject tile = (GameObject)Instantiate(Resources.Load("Prefab/game_num"), Vector, Quaternion.identity);
				num_cellset_L[i,j] = tile.GetComponent<num_cell>();
			}
		}
		
		for(int i=0; i<4; i++) {
			Vector3 Vector = new Vector3( -0.45f+0.95f*i, -3.15f, 0.0f);
			GameObject tile = (GameObject)Instantiate(Resources.Load("Prefab/btn_base"), Vector, Quaternion.identity);
			btnSet[i] = tile.GetComponent<GameBtn>();
		}
		
		workType = 3;
		initF = false;
		
		question = gameObject.AddComponent<LoadQuestion>();
	}
	
	// Update is called once per frame
	void Update () {
		// initF makes SetInitial run once, on the first frame.
		if(!initF){
			SetInitial();
		}
		
		//btn check
		for(int i=0;i<4;i++){
			if( btnSet[i].isInbox()){
				SetBtnCange(i);
				SetPenMode();
			}
		}
		
		checkWork();
	}
	
	/// <summary>
	/// Turns a line's clues blue when every cell in it is correct.
	/// </summary>
	private void checkWork(){
		for(int i=0;i<5;i++){
			if(checkColumn(i)){
				for(int j=0; j<3; j++){
					num_cellset_U[i,j].setBlue();
				}
			}else{
				for(int j=0; j<3; j++){
					num_cellset_U[i,j].setNomal();
				}
			}
			if(checkRow(i)){
				for(int j=0; j<3; j++){
					num_cellset_L[j,i].setBlue();
				}
			}else{
				for(int j=0; j<3; j++){
					num_cellset_L[j,i].setNomal();
				}
			}
		}
	}
	
	/// <summary>
	/// Button 0 only toggles itself. Buttons 1 to 3 are exclusive: the others are switched off and
	/// workType becomes the index (1 memo, 2 pin, 3 pen).
	/// </summary>
	private void SetBtnCange(int target){
		if(target != 0){
			for(int i = 1; i < 4; i++){
				btnSet[i].SetOff();
			}
			workType = target;
			btnSet[target].SetOn();
		}else{
			btnSet[target].SetRev();
		}
	}
	
	private void SetInitial(){
		btnSet[0].SetSwitch();
		btnSet[1].SetMemo();
		btnSet[2].SetPin();
		btnSet[3].SetPen();
		
		initF = true;
		SetPenMode();

		question.getQpic(84);
		for(int i = 0; i < 5; i++){
			for(int j = 0; j < 5; j++){
				if(question.getPixel(i,j)){
					cellset[i,j].SetData(1);
				}

			}
		}

		//num draw x axis
		int count;
		int num_cer = 0;
		for(int i=0; i < 5; i++) {
			count = 0;
			num_cer = 0;
			// Scans column i from row 0 up, writing each run of filled cells to the next slot when
			// a gap ends it; e.g. data 1,1,0,1,0 writes 2 to slot 0 and 1 to slot 1.
			for(int j=0; j < 5; j++) {
				if(cellset[i,j].GetData() == 1){
					count += 1;
				}else if(count > 0){
					num_cellset_U[i,num_cer].setNum(count);
					count = 0;
					num_cer += 1;
				}
			}
			// An all-empty column writes a single 0, and a run that reaches the top edge is
			// written here.
			if(num_cer==0 || count > 0)
				num_cellset_U[i,num_cer].setNum(count);
		}
		
		//num draw y axis
		for(int i = 0; i < 5; i++) {
			count = 0;
			num_cer = 0;
			// Rows are scanned from column 4 down to 0, so slot 0 holds the rightmost run, nearest
			// the grid.
			for(int j=4; j >= 0; j--) {
				if(cellset[j,i].GetData() == 1){
					count += 1;
				}else if(count > 0){
					num_cellset_L[num_cer,i].setNum(count);
					count = 0;
					num_cer += 1;
				}
			}
			if(num_cer==0 || count > 0)
				num_cellset_L[num_cer,i].setNum(count);
		}
	}
	
	/// <summary>
	/// True only when all tableSize cells of column x pass isCorrect.
	/// </summary>
	private bool checkColumn(int x){
		int count = 0;
		for(int i = 0;i < tableSize; i++){
			if(cellset[x,i].isCorrect()) count += 1;
		}
		if(count == tableSize)
			return true;
			
		return false;
	}
	
	private bool checkRow(int y){
		int count = 0;
		for(int i = 0;i < tableSize; i++){
			if(cellset[i,y].isCorrect()) count += 1;
		}
		if(count == tableSize)
			return true;
			
		return false;
	}
	
	/// <summary>
	/// Maps workType to each cell's mode: 1 memo, 2 pin, any other value pen.
	/// </summary>
	private void SetPenMode(){
		for(int i=0; i<5; i++) {
			for(int j=0; j<5; j++) {
				switch(workType){
					case 1:
						cellset[i,j].setMemo();
						break;
					case 2:
						cellset[i,j].setPin();
						break;
					default:
						cellset[i,j].setPen();
						break;
				}
			}	
		}
	}
	
}
