/*
 * Marks a stretch of road, length units long, as a traffic zone, converting its scene position
 * into distances along the way at Start. In the positive direction the point marks the zone's
 * start; in reverse it marks the end. Either way, distanceFrom ends up length below distanceEnd.
 * In the editor, a gizmo draws the stretch.
 */
using UnityEngine;


public class TrafficPoint : ItemBase {

	public int waypoint;
	public int waypointR;
	
	[HideInInspector]
	public float distanceFrom;
	[HideInInspector]
	public float distanceEnd;

	public int length = 500;
		
	// Use this for initialization
	void Start() {
		if(RaceManager.levelConfig.direction == RaceConst.RoadDirection.Positive)
		{
			WayPointItem item = RaceManager.instance.Way.GetWayPoint(waypoint);
			Vector3 localPos = item.t.InverseTransformPoint(transform.position);
			// Distance is the waypoint's cumulative distance plus the point's forward offset in
			// that waypoint's local frame; waypoint 0 uses only the offset.
			distanceFrom = waypoint == 0? localPos.z : (item.distance + localPos.z);
			distanceEnd = distanceFrom + length;
		}else{
			WayPointItem item = RaceManager.instance.Way.GetWayPoint(waypointR);
			Vector3 localPos = item.t.InverseTransformPoint(transform.position);
			distanceEnd = waypointR == 0? localPos.z : (item.distance + localPos.z);
			distanceFrom = distanceEnd - length;
		}
		Debug.Log("Traffice point distance:" +distanceFrom + " => " + distanceEnd);
	}

	void OnDrawGizmos() {
		if(!Application.isPlaying)
		{
			Gizmos.DrawIcon(transform.position, "icon_distancepoint.tif", false);
			Gizmos.color = Color.yellow;
			Gizmos.DrawLine(transform.position, transform.position + transform.forward * length);
		}
	}
	
}
