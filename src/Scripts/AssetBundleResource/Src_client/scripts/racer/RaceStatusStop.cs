/// <summary>
/// Entering this status tells each motor the race finished, sets the watched motor to over, stops
/// camera tracking and sound, updates standings and shows the finished window.
/// </summary>
public class RaceStatusStoped : RaceStatusItem
{
	public RaceStatusStoped(RaceManager mgr, RaceStatus next)
		: base(mgr, next)
	{
	}

	public override void Enter(RaceStatus f)
	{
		int playerCount = mgr.PlayerCount;
		for (int i = 0; i < playerCount; i++)
		{
			mgr.motors[i].OnRaceFinished();
		}
		mgr.GetWatchMotor().CurrentState = GameState.over;
		mgr.motorCamera.StopTrack();
		mgr.UpdateStandings(true);
		mgr.sound.StopAll();
		mgr.raceUI.ShowFinishedWindow();
	}
}
