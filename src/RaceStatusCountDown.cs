/*
 * Runs a three-second pre-race countdown on real time while race time is stopped. The camera
 * follows a helper transform that is placed on the racer and spun, while the UI shows 3, 2, 1 and
 * then 0 before the next status starts. Leave hands the camera back to the racer.
 */
using UnityEngine;

public class RaceStatusCountDown : RaceStatusItem
{
	public float countdownClockTime;

    //物体的效果的时间轴
	private float previewTime;
	private ViewStep previewStep;
	private Transform previewObject;
	private float previewLastTime;
	

	private float lastClock;
	
	private bool flashed;
	
	private enum ViewStep { ViewSide, ViewBack, ViewOther }
	
	public RaceStatusCountDown(RaceManager mgr, RaceStatus next) : base(mgr, next) {
		if (previewObject == null) {
			GameObject go = new GameObject("_PreviewObject");
			previewObject = go.transform;
		}
	}
	
	public override void Enter (RaceStatus f)
	{
		mgr.StopTheTime();

		// Real time is not scaled by Time.timeScale, so it keeps counting while race time is
		// stopped.
		countdownClockTime = Time.realtimeSinceStartup; 
		// Reset so the first frame's interval is measured from Enter.
		lastClock = 0;

        //声音相关
		mgr.sound.PlayToolSound(SoundController.SoundType.AUDIO_READYGO);
		
        //镜头设置相关
		mgr.motorCamera.SetTarget(null, previewObject);
		mgr.ScreenNeverSleep();
		// The side view starts from the racer's pose turned -200 degrees about Y.
		SwitchPreviewStep(ViewStep.ViewSide, mgr.racer.transform.position, mgr.racer.transform.rotation, -200f);
        
       
        //倒计时 声音相关
		mgr.sound.PlayToolSound( mgr.PlayerCount > 1 ? SoundController.SoundType.AUDIO_RACE_START : SoundController.SoundType.AUDIO_BGM);
		mgr.UpdateStandings(true);
	}
	
	public override void Leave (RaceStatus to)
	{
		mgr.motorCamera.SetTarget(mgr.racer, mgr.racer.player);
		
		// The sound keeps playing only when the race itself follows.
		if (to != RaceStatus.Racing)
			mgr.sound.StopToolSound();
	}
	
    //倒计时... 分三种模式显示... 并目的旋转过程
	public override void Update ()
	{
		float t = Time.realtimeSinceStartup - countdownClockTime;

		// This is the real seconds since the previous frame, so spin rates are in degrees per
		// second; at 60 fps, 30 × 0.0167 is about 0.5 degrees a frame.
		float intervel = t - lastClock;
		
		switch(previewStep)  {
			case ViewStep.ViewSide:
				previewObject.Rotate(0, 30 * intervel, 0);
				mgr.raceUI.ShowCountDown(3);
				
				// Flashes once just before the number changes; the flag is cleared again when the
				// step switches.
				if(t>0.8f && flashed==false) {
					mgr.raceUI.FlashScreen();
					flashed = true;
				}
				if (t >= 1) {
					flashed = false;
					SwitchPreviewStep(ViewStep.ViewBack, mgr.racer.transform.position, mgr.racer.transform.rotation, -120f);
				}
				break;

			case ViewStep.ViewBack:
				previewObject.Rotate(0, 30 * intervel, 0);
				
				mgr.raceUI.ShowCountDown(2);
				
				if(t>1.8f && flashed==false) {
					mgr.raceUI.FlashScreen();
					flashed = true;
				}
				
				if (t >= 2) {
					flashed = false;
					SwitchPreviewStep(ViewStep.ViewOther, mgr.racer.transform.position, mgr.racer.transform.rotation, -20f);
				}
				break;

			case ViewStep.ViewOther:
				previewObject.Rotate(0, 10 * intervel, 0);
				
				mgr.raceUI.ShowCountDown(1);
				// At 3 s it shows 0 and hands over to the next status.
				if (t >= 3) {
					mgr.raceUI.ShowCountDown(0);
					MoveStatusNext();
				}
				break;
		}
		
		lastClock = t;
	}
	
	/// <summary>
	/// Snaps the helper to the racer's pose, turns it by r degrees of yaw (skipped when r is 0),
	/// and resets the camera for the new view.
	/// </summary>
	private void SwitchPreviewStep(ViewStep step, Vector3 p, Quaternion q, float r) {
		previewStep = step;
		previewTime = 0;
		
		previewObject.position = p;
		previewObject.rotation = q;
		
		if (r != 0)
			previewObject.Rotate(0, r, 0);
		
		mgr.motorCamera.Reset();
	}
}
