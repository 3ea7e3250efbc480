/*
 * Drives a traffic car backward along the waypoint path, stepping to previous waypoints until none
 * remain and then disabling it, and plays a pass sound once near the racer.
 */
using UnityEngine;

public class TCar_R : TCarTest {
	
	
	private bool soundPlayed;
	private int time;
	
	//保证小车追在赛车身后
	protected override void FindStartLocation() {
		targetWaypoint = info.nextWp;
		// Current sits one waypoint past the target, wrapping to 0, so travel runs toward lower
		// indices.
		currentWaypoint = targetWaypoint + 1;
		if(currentWaypoint >= way.waypointCount)
			currentWaypoint = 0;
	}
	protected override bool MoveNextWaypoint(){
		if(Vector3.SqrMagnitude(transform.position - probaleTarget) <= 5 * 5){
			currentWaypoint = targetWaypoint;
			int p = way.GetPrevWaypoint(this);
			if(p != targetWaypoint){
				targetWaypoint = p;
				OnTargetWaypointChanged();
				return true;
			}
			// Same index back means no earlier waypoint exists, so the car is hidden.
			gameObject.SetActive(false);
		}
		return false;
	}

	public override void Update(){
		base.Update();
		// Threshold scales with racer speed: at speed 100, 10000*0.007=70, roughly 8.4 units.
		if(!soundPlayed && Vector3.SqrMagnitude(transform.position - raceMgr.racer.transform.position) < (raceMgr.racer.speed * raceMgr.racer.speed) * 0.007f){
			soundPlayed = true;
			raceMgr.sound.PlayToolSound(IsSmallCar()?SoundController.SoundType.MINI_CAR_PASS:SoundController.SoundType.CAR_PASS);
		}
	}

	private void OnDisable(){
	}
}
