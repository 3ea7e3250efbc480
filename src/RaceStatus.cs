/*
 * State objects for the race flow. RaceManager keeps one item per RaceStatus, calls Enter and
 * Leave from SwitchStatus and calls Update every frame. An item moves on by calling
 * MoveStatusNext, which switches to the status it was given at construction. The preview item
 * measures real time because it stops game time.
 */
using UnityEngine;

public class RaceStatusItem
{
	protected RaceManager mgr;
	protected RaceStatus next;
	
	public RaceStatusItem(RaceManager mgr, RaceStatus next) {
		this.mgr = mgr;
		this.next = next;
	}
	
	/// <summary>
	/// The target status is fixed at construction, so an item always moves to the same next status.
	/// </summary>
	protected void MoveStatusNext() {
		mgr.SwitchStatus(next);
	}
	
	public virtual void Enter(RaceStatus f) {}
	public virtual void Leave(RaceStatus to) {}
	
	public virtual void Update() {}
	
	public virtual void Suspend() {}
	public virtual void Continue() {}
}
public class RaceStatusPaused : RaceStatusItem
{
	public RaceStatusPaused(RaceManager mgr, RaceStatus next) : base(mgr, next)	{
	}
	
	/// <summary>
	/// Stops game time, swaps the racing window for the pause window, lets the screen sleep and
	/// pauses the music.
	/// </summary>
	public override void Enter (RaceStatus f) {
		mgr.StopTheTime();
		mgr.raceUI.HideRacingWindow();
		mgr.raceUI.ShowPauseWindow();
		mgr.RestoreSleepMode();
		mgr.sound.PauseBackgroundMusic();
		
		// Pausing from Idle stops the help; from any other status it only suspends it.
		if(f==RaceStatus.Idle) {
			mgr.raceUI.StopHelp();
		}else{
			mgr.raceUI.SuspendHelp();
		}
	}
	public override void Leave (RaceStatus to) {
		// The music resumes for any target except Idle.
		if(to!=RaceStatus.Idle){// 说明游戏没有退出  是重玩呢还是继续呢
			mgr.sound.ResumeBackgroundMusic();
		}
	}
}

public class RaceStatusPreview : RaceStatusItem
{
	/// <summary>
	/// A value of -1 means the switch from slow time to stopped time has already happened.
	/// </summary>
	private float enterTime = -1;
	private float previewTimeStep;
	
    private float previewTime;
	private Transform previewObject;
	private float previewLastTime;
	private Transform startPoint;

	private bool suspended;
	
	private RaceUI_ModeInfo raceinfo;
    
    public RaceStatusPreview(RaceManager mgr, RaceStatus next): base(mgr, next)	{
        if (previewObject == null)
        {
            // A plain object that the camera follows during the preview.
            GameObject go = new GameObject("_PreviewObject");
            previewObject = go.transform;

        }
        // Reads the way, so the manager must have built it before SetupStatusItems.
        startPoint = mgr.Way.StartPoint;
	}
	
	private void OnSkipHandler(GameObject go) {
		SwitchWidget[] widgets = (RaceManager.instance.raceUI as RaceUI_NGUI).switchWidgets;
		for(int i=0; i<widgets.Length; i++) {
			widgets[i].In();
		}
		// Jumps past the hold window that Update keeps between 2.2 and 5 seconds, so the preview
		// finishes shortly afterwards.
		previewTime = 5.5f;

	}
	
	public override void Enter (RaceStatus f)	{
		mgr.GetWatchMotor().CurrentState =  GameState.prepare;
        //比赛模式UI显示
		if(GameSettings.GetSkipModeIntroduce(RaceManager.levelConfig.mode)==false) {
			raceinfo = mgr.raceUI.ShowRaceInfo();
			raceinfo.Setup(OnSkipHandler);
			// With the mode introduction, the preview lasts 6 seconds and waits for a skip;
			// without it, it lasts 1 second.
			previewTimeStep = 6;
		} else {
			if(RaceConst.IsNewGuideLevel)  {
				mgr.raceUI.ShowRaceInfo();
			}
			previewTimeStep = 1;
		}
        
        //暂停整个时间的计数
		mgr.StopTheTime();
		// Game time runs at 0.1 for half a real second after entering, and then Update sets it to
		// 0.
		Time.timeScale = 0.1f;
		enterTime = Time.realtimeSinceStartup;
		
        //镜头相关
		mgr.motorCamera.SetTarget(null, previewObject);
        
        //背景音乐相关
		mgr.sound.PlayBackgroundMusic();
		
        //不变暗
		mgr.ScreenNeverSleep();
		mgr.UpdateLapPlane();
		if(RaceConst.IsNewGuideLevel) {
			Debug.Log(startPoint.position);
			// The guide level places the camera at a fixed offset from the start point; other
			// levels place it 40 units ahead of the start. Both are turned 180 degrees to look
			// back at the grid.
			SwitchPreviewStep(startPoint.position-Vector3.right*27-Vector3.forward*2+Vector3.down, startPoint.rotation, 180);
		} else {
			SwitchPreviewStep(startPoint.position + startPoint.forward*40, startPoint.rotation, 180);
		}
	}
	
	public override void Leave (RaceStatus to)	{
		mgr.raceUI.HideRaceInfo();
	}
	
	private void SwitchPreviewStep(Vector3 p, Quaternion q, float r)	{
		previewTime = 0;
		previewLastTime = Time.realtimeSinceStartup;
		
		if(RaceConst.IsNewGuideLevel){
			previewObject.position = p;
		} else {
			previewObject.position = p + Vector3.up*6;
		}
		
		previewObject.rotation = q;
		
		if (r != 0)
			previewObject.Rotate(0, r, 0);
		
		mgr.motorCamera.Reset();
	}
	
	public override void Update ()	{
		float t = Time.realtimeSinceStartup;
		
		// Uses real time because timeScale ends up at 0 in this status.
		if(enterTime>0 && t-enterTime>0.5f){
			enterTime = -1;
			Time.timeScale = 0;
		}
		
		if(suspended) {
			return;
		}
		
		// Preview time only advances below 2.2 or above 5 seconds. With a step of 6, it stops at
		// about 2.2 until the skip handler sets it to 5.5, and then moves to the next status after
		// 6. With a step of 1, the status moves on after about 1 second.
		if(previewTime<2.2f || previewTime>5f) {
			previewTime += t - previewLastTime;

			if (previewTime > previewTimeStep) {
				MoveStatusNext();
				return;
			}
		}
		// Updated every frame, even during the hold, so time spent in the hold window is not added
		// later.
		previewLastTime = t;
		
		mgr.UpdateStandings(true);
	}
	
	public override void Suspend() {
		suspended = true;
		if(raceinfo) {
			raceinfo.Suspend();
		}
	}
	
	public override void Continue() {
		suspended = false;
		// Resets the reference time, so the time spent suspended is not counted as preview time.
		previewLastTime = Time.realtimeSinceStartup;
		if(raceinfo) {
			raceinfo.Continue();
		}
	}
}
