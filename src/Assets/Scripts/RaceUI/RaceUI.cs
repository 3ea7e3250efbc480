/// <summary>
/// 比赛界面: RaceManager 和比赛中的各个对象通过它显示信息, 由 RaceUIBase 实现
/// </summary>
public interface RaceUI
{
	/// <summary>
	/// Read-only: callers can query the steering value, but the interface gives no way to set it.
	/// </summary>
	float MotorSteer { get; }

	void Setup(RaceManager mgr);

	// 比赛进程
	RaceUI_ModeInfo ShowRaceInfo();
	void HideRaceInfo();
	void ShowCountDown(int num);
	void FlashScreen();
	void ShowRacingWindow(bool showGo);
	void HideRacingWindow();
	void NewLap(int lap);
	void NextCheckPoint(bool newLap);
	void ShowFinishedWindow();

	// 暂停
	void ShowPauseWindow();
	void ShowSettingWindow();
	void ContinueRace();
	void RestartRace();

	// 新手引导
	void StopHelp();
	void SuspendHelp();
	void ContinueHelp();

	// 比赛中的提示
	void BiBi(string words, bool boySay);
	void ShowCoinNum(int total, bool coinLimit);
	void ShowCrashNum(int total);
	void ShowSuperProp(RaceConst.RandomProperty prop);
}
