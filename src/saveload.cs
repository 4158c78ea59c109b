/*
 * Wraps PlayerPrefs for per-quiz clear flags, per-cell states and a few global keys. A quiz's
 * clear key is its QuestionA_text entry followed by its index, so quiz 3 uses that text plus "3".
 * Reads of keys that were never set come back as 0.
 */
using UnityEngine;

public class saveload : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//クリア状態の取得
	public int getCleard(int no){
		return PlayerPrefs.GetInt(Define.QuestionA_text [no] + no);
	}
	//クリア状態の保存
	public void saveCleard(int no,int clearF){
		PlayerPrefs.SetInt(Define.QuestionA_text [no] + no, clearF);
		// Saving a clear also zeroes PLAYING; title treats PLAYING > 0 as a quiz to continue.
		PlayerPrefs.SetInt("PLAYING", 0);
	}
	//指定セルの状態の取得
	public int getCell(int x,int y){
		string cell_name = "CELL_"+x+"_"+y;
		return PlayerPrefs.GetInt(cell_name);
	}
	//指定セルの状態の保存
	public void saveCell(int x,int y,int state){
		string cell_name = "CELL_"+x+"_"+y;
		PlayerPrefs.SetInt(cell_name, state);
	}
	//すべてのセーブデータを削除
	public void clearAllSaveData(){
		// Resets the clear flags and both mute settings to 0 rather than deleting them; the CELL_
		// keys are not touched.
		for(int i=0;i<Define.ALL_QUIZ_NUM;i++){
			PlayerPrefs.SetInt(Define.QuestionA_text [i] + i, 0);
		}
		PlayerPrefs.SetInt("PLAYING", 0);
		PlayerPrefs.SetInt("MuteBGM", 0);
		PlayerPrefs.SetInt("MuteSE", 0);
	}
}
