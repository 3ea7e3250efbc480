/*
 * Active racing status: resumes race time, shows the racing window and refreshes standings and the
 * lap plane every frame. A suspension is remembered and reapplied on re-entry.
 */
using UnityEngine;

public class RaceStatusRaceing : RaceStatusItem
{
	bool suspended = false;

	public RaceStatusRaceing(RaceManager mgr, RaceStatus next) : base(mgr, next) {
	}
	public override void Enter (RaceStatus f) {
		mgr.ResumeTheTime();
		// The flag is true only when coming straight from Ready.
		mgr.raceUI.ShowRacingWindow(f==RaceStatus.Ready);
		mgr.ScreenNeverSleep();
		
		if(f==RaceStatus.Paused) {
			mgr.raceUI.ContinueHelp();
		}
		
		mgr.GetWatchMotor().CurrentState =  GameState.start;

		// Enter has just resumed time, so a pending suspension stops it again.
		if(suspended) {
			Suspend();
		}
	}

	public override void Leave (RaceStatus to) {
		mgr.raceUI.HideRacingWindow();
	}
	
	public override void Update () {
		mgr.UpdateStandings(false);
		mgr.UpdateLapPlane();
	}
	
	public override  void Suspend() {
		suspended = true;
		mgr.StopTheTime();
	}
	
	public override  void Continue() {
		suspended = false;
		mgr.ResumeTheTime();
	}
}
