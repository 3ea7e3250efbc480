/*
 * Models a point-to-point track that does not wrap. The last waypoint is taken out of the count,
 * and the finish waypoint sits four before the new end. Motors advance until the count runs out,
 * and then OnEndOfTheWay is raised. Traffic placement fails once the target lies beyond the road
 * distance.
 */
using UnityEngine;

public class SingleWay : RaceWay {
	
	
	
	public SingleWay(Transform wpContainer, GameObject plane, int laps, SpawPointManager spawpoints) : base(wpContainer, plane, laps, spawpoints){
		reachCounter = 0;
		
		//last waypoint as the destination, so remove it
		waypointCount = waypointCount -1;
		// With a base count of 20, waypointCount becomes 19 and finishWaypoint becomes 15.
		finishWaypoint = waypointCount - 4;
		continueOnRaceFinished = false;
	}
	
	protected override void InitWaypointInformation()
	{
		waypoints[0].t = waypoints[0].transform;
		for(int i=1;i<waypointCount;i++)
		{
			CaculateWaypointInformation(waypoints[i], waypoints[i-1]);	
		}
		
		roadWidth = waypoints[0].LeftWide + waypoints[0].RightWide;
		if(roadWidth > 30)
			roadWidth = 30;
		// Road length is read from the waypoint two before the reduced count.
		roadDistance = waypoints[waypointCount-2].distance;
		Debug.Log("roadWidth:" + roadWidth + ",distance:" + roadDistance);
	}
	
	
	
	public override void MoveNext(MotorControl motor)
	{
		// targetWaypoint can reach waypointCount itself; only the call after that raises
		// OnEndOfTheWay.
		if(motor.targetWaypoint < waypointCount)
		{
			++motor.targetWaypoint;
			motor.OnTargetWaypointChanged();
		}else{
			
			motor.OnEndOfTheWay();
		}
	}
	
	public override void MoveNext(TCarTest motor)
	{
		if(motor.targetWaypoint < waypointCount)
		{
			++motor.targetWaypoint;
			motor.OnTargetWaypointChanged();
		}else{
			
			motor.OnEndOfTheWay();
			}
	}
	
	public override int GetPrevWaypoint(MotorAI motor)
	{
		// At waypoint 0 the previous index stays 0, so there is no wrap.
		if(motor.currentWaypoint > 0)
			return motor.currentWaypoint - 1;
		else
			return motor.currentWaypoint;
	}
	
		public override int GetPrevWaypoint(TCar_R motor)
	{
		// Unlike the MotorAI overload, waypoint 0 maps to waypointCount - 1.
		if(motor.currentWaypoint > 0)
			return motor.currentWaypoint - 1;
		else
			return waypointCount - 1;
	}
	
	public override bool CalculateNextPosition(TrafficInfo info, MotorPlayer hero, int direction)
	{
		//exact the info: target position, facing; get from current position
		int fromWp = hero.TargetWaypoint;
		
		float target = hero.register.currentDistance + info.CreateDistance;
		// Past the road end no position is produced, and the caller gets false.
		if(target > RoadDistance){
			//the end
			return false;
		}
		info.nextWp = waypointCount -1;
		for (int i = fromWp ; i < waypointCount; i++ ) {
			if (waypoints[i].distance >= target) {
				fromWp= i;
				info.nextWp= i - 1;
				// Clamps to 0 instead of wrapping to the last waypoint.
				if (info.nextWp < 0) {
					info.nextWp= 0;
				}
				break;
			}
		}
		info.nextPosition = GetPositionBetween(info.nextWp, fromWp, target, direction, info.GeneratePosition());
		info.nextRotation = waypoints[info.nextWp].t.rotation;
		
		return true;
	}
	
	
}
