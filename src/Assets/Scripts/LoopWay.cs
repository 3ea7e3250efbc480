/*
 * Models a circuit track whose waypoint indices wrap from the last one back to the first, so
 * motors keep cycling laps. Initialization computes each waypoint against its predecessor,
 * finishing with waypoint 0 against the last one. It then takes the road width from waypoint 0,
 * capped at 30, and the road distance from waypoint 0's distance. Stepping, previous-waypoint
 * lookup, traffic placement and distance differences all wrap around at the loop ends.
 */
using UnityEngine;

public class LoopWay : RaceWay {
	
	public LoopWay(Transform wpContainer, GameObject plane, int laps, SpawPointManager spawpoints) : base(wpContainer, plane, laps, spawpoints){
		reachCounter = -1;
		finishWaypoint = 0;
		continueOnRaceFinished = true;
	}
	
	protected override void InitWaypointInformation()
	{
		//init
		int count = waypoints.Length;
		waypoints[0].t = waypoints[0].transform;
		for(int i=1;i<count;i++)
		{
			CaculateWaypointInformation(waypoints[i], waypoints[i-1]);	
		}
		// Closes the loop: waypoint 0 is computed last, against the final waypoint, so
		// roadDistance below reads its value only after this step.
		CaculateWaypointInformation(waypoints[0], waypoints[count-1]);
		roadWidth = waypoints[0].LeftWide + waypoints[0].RightWide;
		if(roadWidth > 30)
			roadWidth = 30;
		roadDistance = waypoints[0].distance;
	}
	
	/*---------the checking methods-------------*/
	
/// <summary>
	/// exact the current distance by the current way point
	/// </summary>
	public override bool CalculateCurrentDistanceByCurrentWaypoint(MotorControl motor)
	{
		// True only when the motor is on waypoint 0 and relativeBackWP.z is negative.
		return motor.currentWaypoint == 0 && motor.relativeBackWP.z < 0;
	}
	
	/*---------the checking methods-------------*/
	public override bool CalculateCurrentDistanceByCurrentWaypoint(TCarTest motor)
	{
		return motor.currentWaypoint == 0 && motor.relativeBackWP.z < 0;
	}
	
	public override void MoveNext(MotorControl motor) {
		// Wraps at the end: with 10 waypoints, target 9 becomes 10 and resets to 0.
		if(++motor.targetWaypoint >= waypointCount)
			motor.targetWaypoint = 0;
		motor.OnTargetWaypointChanged();
	}
	
	public override void MoveNext(TCarTest motor) {
		if(++motor.targetWaypoint >= waypointCount)
			motor.targetWaypoint = 0;
		motor.OnTargetWaypointChanged();
	}

	public virtual void OnTargetWaypointChanged()
	{
		
	}
	
	public override int GetPrevWaypoint(MotorAI motor)
	{
		// The waypoint before 0 is the last one.
		if(motor.currentWaypoint > 0)
			return motor.currentWaypoint - 1;
		else
			return waypointCount - 1;
	}
	
		public override int GetPrevWaypoint(TCar_R motor)
	{
		if(motor.currentWaypoint > 0)
			return motor.currentWaypoint - 1;
		else
			return waypointCount - 1;
	}
	
	public override bool CalculateNextPosition(TrafficInfo info, MotorPlayer hero, int direction)
	{
		
		int fromWp = hero.TargetWaypoint;
		
		float target = hero.register.currentDistance + info.CreateDistance;
		
		// Wraps a target past the lap length: with RoadDistance 1000, currentDistance 950 and
		// CreateDistance 100, the target becomes 50 and the scan starts at waypoint 1.
		if(target > RoadDistance){
			fromWp = 1;
			target -= RoadDistance;
		}
		// Kept if no scanned waypoint has reached the target distance.
		info.nextWp = waypointCount -1;
		for (int i = fromWp ; i < waypointCount; i++ ) {
			if (waypoints[i].distance >= target) {
				fromWp= i;
				info.nextWp= i - 1;
				// A match at waypoint 0 takes the last waypoint as its predecessor.
				if (info.nextWp < 0) {
					info.nextWp= waypointCount -1;
				}
				break;
			}
		}
		info.nextPosition = GetPositionBetween(info.nextWp, fromWp, target, direction, info.GeneratePosition());
		
		info.nextRotation = waypoints[info.nextWp].t.rotation;
		
		return true;
	}

	public override float DiffDistance(float heroDistance, float aiDistance){
		float d = heroDistance - aiDistance;
		// Picks the shorter way around the loop: with roadDistance 1000, hero 950 and AI 50, d is
		// 900, which becomes -100.
		if(d > roadDistance * 0.5f)
		{
			d -= roadDistance;
		}else if(d < roadDistance * -0.5f)
		{
			d+=roadDistance;
		}
		return d;
	}
	
	public override float GetWaypointDistance(WayPointItem wp)
	{
		// Waypoint 0 counts as distance 0 rather than its stored distance.
		if(wp == waypoints[0]) return 0;
		else return wp.distance;
	}
}
