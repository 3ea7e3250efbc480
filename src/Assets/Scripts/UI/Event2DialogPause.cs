/*
 * Drives the in-race pause dialog. Awake binds each assigned button to a click handler and reports
 * a pause through UMengConstant, and the Escape key acts as Continue. Every handler reports a
 * resume first. It then asks RaceManager's race UI to continue, restart or open settings, or it
 * loads MainScene.
 */
using UnityEngine;

public class Event2DialogPause : MonoBehaviour{

	public GameObject btnContinue;

	public GameObject btnRestart;

	public GameObject btnSetting;

	public GameObject btnQuit;

	void Awake(){
		if (null!=btnContinue){
			UIEventListener.Get(btnContinue).onClick	= Continue;
		}

		if (null!=btnRestart){
			UIEventListener.Get(btnRestart).onClick	= Restart;
		}

		if (null!=btnSetting){
			UIEventListener.Get(btnSetting).onClick	= ShowSetting;
		}

		if (null!=btnQuit){
			UIEventListener.Get(btnQuit).onClick	= Quit;
		}

		UMengConstant.Pause();
	}

	void Update(){

		// Escape is polled every frame while the dialog exists. Continue ignores its button
		// argument, so passing null is fine.
		if (Input.GetKeyUp(KeyCode.Escape)){
			this.Continue(null);
		}
	}

	//点击继续游戏
	private void Continue(GameObject button){
		UMengConstant.Resume();
		RaceManager.instance.raceUI.ContinueRace();
	}

	//点击重新开始
	private void Restart(GameObject button){
		UMengConstant.Resume();
		int raceNumber=PlayerPrefs.GetInt(Constant.GetKeyLevelIndex(RaceConfig.raceMode));
		LevelInfo levelInfo=MetaData.QueryLevelInfo(RaceConfig.raceMode, raceNumber);
		RaceManager.instance.raceUI.RestartRace();
	}

	//点击设置
	private void ShowSetting(GameObject button){
		UMengConstant.Resume();
		RaceManager.instance.raceUI.ShowSettingWindow();
	}

	//点击退出游戏
	private void Quit(GameObject button){
		UMengConstant.Resume();
		int raceNumber=PlayerPrefs.GetInt(Constant.GetKeyLevelIndex(RaceConfig.raceMode));
		LevelInfo levelInfo=MetaData.QueryLevelInfo(RaceConfig.raceMode, raceNumber);
		
		//不管任何模式，退出比赛，统一跳转到：首页(即:MainScene)
		Application.LoadLevel("MainScene");
	}

}
