/*
 * サウンドの設定をまとめたシングルトンクラス
 * メモ：
 * 　このシングルトンのスクリプトをアクセスすると勝手になる
**/
using UnityEngine;

/// <summary>
/// Sound singleton. Instance creates a hidden object on first access, and clips load lazily on the
/// first play call.
/// </summary>
public class SoundWork : MonoBehaviour {

	//BGM────
	public AudioSource audioSourceBGM;
	public const int BGM_MAX = 3;
	
	public const int BGM_TITLE = 0;
	public const int BGM_STAGESELECT = 1;
	public const int BGM_GAME = 2;
	//SE────
	public AudioSource audioSourceSE;
	/// <summary>
	/// SE_MAX and BGM_MAX must match the lengths of SE_list and BGM_list, or the load loops run
	/// past the arrays.
	/// </summary>
	public const int SE_MAX = 7;
	
	public const int SE_E05 = 0;
	public const int SE_E06 = 1;
	public const int SE_E07 = 2;
	public const int SE_E15 = 3;
	public const int SE_J09 = 4;
	public const int SE_UI06 = 5;
	public const int SE_UI07 = 6;
	//────
	public static readonly string[] BGM_list = {
		"sound/BGM_02",
		"sound/BGM_03",
		"sound/BGM_06"
	};
	public static readonly string[] SE_list = {
		"sound/E_05",
		"sound/E_06",
		"sound/E_07",
		"sound/E_15",
		"sound/J_09",
		"sound/UI_06",
		"sound/UI_07"
	};
	
	private bool initF;
	
	public AudioClip[] ClipBGM;
	public AudioClip[] ClipSE;
	
	private static SoundWork mInstance = null;
	public static SoundWork Instance {
		get {
			if(mInstance == null) {
				var go = new GameObject("SoundWork");
				mInstance = go.AddComponent<SoundWork>();
			}
			return mInstance;
		}
	}
	
	//初期化
	private void LoadSoundData() {
		// Two sources let a sound effect play without interrupting the looping music.
		audioSourceBGM = gameObject.AddComponent<AudioSource>();
		audioSourceSE = gameObject.AddComponent<AudioSource>();
		
		ClipBGM = new AudioClip[BGM_MAX];
		for(int i = 0; i < BGM_MAX; i++) {
			ClipBGM[i] = Resources.Load<AudioClip>(BGM_list[i]);
		}
		ClipSE = new AudioClip[SE_MAX];
		for(int i = 0; i < SE_MAX; i++) {
			ClipSE[i] = Resources.Load<AudioClip>(SE_list[i]);
		}
		
		initF = true;
	}
	
	//SE再生
	public void playSE(int se_no) {
		if(!initF) {
			LoadSoundData(); //初期化
		}
		
		// Mute is reread from PlayerPrefs on every play, so a settings change takes effect on the
		// next sound.
		setMuteSE();//消音を反映
		audioSourceSE.loop = false;
		audioSourceSE.clip = ClipSE[se_no];
		audioSourceSE.Play();
	}
	//BGM再生＋差し替え
	public void playBGM(int bgm_no) {
		if(!initF) {
			LoadSoundData(); //初期化
		}
		
		setMuteBGM();//消音を反映
		audioSourceBGM.loop = true;
		audioSourceBGM.clip = ClipBGM[bgm_no];
		audioSourceBGM.Play();
	}
	
	//BGM強制停止
	public void stopBGM() {
		// Before any play call there are no sources yet and nothing plays.
		if(!initF) return;
		audioSourceBGM.Stop();
	}
	
	//BGM消音設定
	public void setMuteBGM() {
		// A missing key reads as 0, so sound is on by default; any non-zero value mutes. Before any
		// play call there is no source yet: the next play call applies the setting.
		if(!initF) return;
		if (PlayerPrefs.GetInt("MuteBGM") == 0) {
			audioSourceBGM.mute = false;
		} else {
			audioSourceBGM.mute = true;
		}
	}
	//SE消音設定
	public void setMuteSE() {
		if(!initF) return;
		if (PlayerPrefs.GetInt("MuteSE") == 0) {
			audioSourceSE.mute = false;
		} else {
			audioSourceSE.mute = true;
		}
	}
}
