/*
 * Base class for the race route. It loads the WayPointItem children of a container sorted by
 * numeric name, owns the lap banner plane, and provides distance and position helpers that
 * subclasses refine. CreateWay picks the forward or reverse container and planes from the level
 * direction, then builds a LoopWay for looping tracks and a SingleWay otherwise. The constructor
 * calls the virtual InitWaypointInformation after filling waypoints, so overrides can use
 * waypoints and waypointCount, but startPoint and laps are assigned only afterwards. The tracking
 * methods here return false, zero or nothing by default.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class RaceWay {
	
	#region public filed
	/**
	 * the list of way points
	 * */
	public WayPointItem[] waypoints;
	public int waypointCount;
	public float roadWidth;
	public float roadDistance;  //the distance of the road
	public int finishWaypoint; //the waypoint index for finish line
	public bool continueOnRaceFinished;
	#endregion

	#region private field
	private GameObject lapFontObj;
	private GameObject lapPlaneObj;
	private Transform waypointContainer;
	private Transform startPoint;
	private int laps;
	private SpawPointManager spawpoints;
	#endregion
	
	
	public int reachCounter = -1;
	private int currentLapPlaneIndex;
	
	
	private static Vector2 lapPlaneOffset = Vector2.zero;
	
	/// <summary>
	/// Index 0 is the start banner, 1 and 2 are the lap banners, and 3 is the finish banner.
	/// </summary>
	private static readonly String[] lapsFont = new String[]{
		"Prefabs/Font/Start",
	"Prefabs/Font/Lap2",
	"Prefabs/Font/Lap3",
	"Prefabs/Font/Finish"
	};
	
	public RaceWay(Transform wpContainer, GameObject plane, int laps, SpawPointManager spawpoints) {
		plane.SetActive(true);
		lapPlaneObj = plane;
		lapFontObj = ShowLap(lapPlaneObj.transform, 0);
		waypointContainer = wpContainer;
		waypoints = FillWaypoints();
		waypointCount = waypoints.Length;
		this.spawpoints = spawpoints;
		InitWaypointInformation();
		startPoint = waypoints[0].t;
		this.laps = laps;
	}
	
	public static RaceWay CreateWay(RaceConfig levelConfig, RaceResource res)
	{
		
		Transform wayPoints = null;
		GameObject lapPlane = null;
		GameObject lapPlaneR = null;
		if(levelConfig.direction == RaceConst.RoadDirection.Positive)
		{
			wayPoints = res.waypointContainer;
			lapPlane = res.lapPlane;
			lapPlaneR = res.lapPlaneReverse;
			
		}else{
			wayPoints = res.waypointContainerReverse;
			lapPlane = res.lapPlaneReverse;
			lapPlaneR = res.lapPlane;
		}
		
		
		wayPoints.gameObject.SetActive(true);
		WayPointManager wayManager = wayPoints.gameObject.GetComponent<WayPointManager>();
		if(wayManager.loop)
		{
			return new LoopWay(wayPoints,lapPlane, levelConfig.circles, wayManager.spawpoints);
		}else{
			lapPlaneR.SetActive(true);
			// On a non-looping track, the plane for the other direction is turned 180°, moved 2
			// units along its new forward, and given the finish banner.
			lapPlaneR.transform.Rotate(0, 180, 0);
			lapPlaneR.transform.position += lapPlaneR.transform.forward * 2;
			ShowLap(lapPlaneR.transform, 3);
			return new SingleWay(wayPoints,lapPlane, levelConfig.circles, wayManager.spawpoints);
		}
	}
	
	
	
	protected virtual void InitWaypointInformation()
	{
	}
	
	protected void CaculateWaypointInformation(WayPointItem item, WayPointItem prev)
	{
		item.t = item.transform;
		// Distance is cumulative: the previous waypoint's distance plus the straight-line gap,
		// e.g. 100 + 30 = 130. The previous waypoint must therefore be computed first.
		item.distance = prev.distance + Vector3.Distance(item.t.position, prev.t.position);
		
		 // The magnitude comes from Angle and the sign from the cross product's y; in Unity's
		 // left-handed space, a turn to the right gives a positive angle.
		 item.angle = Vector3.Angle(prev.t.forward, item.t.forward) * Mathf.Sign(Vector3.Cross(prev.t.forward, item.t.forward).y);
		
	}
	
	
	
	
	/// <summary>
	/// exact the current distance by the current way point
	/// </summary>
	public virtual bool CalculateCurrentDistanceByCurrentWaypoint(MotorControl motor)
	{
		return false;
	}
	/*---------the checking methods-------------*/
	public virtual bool CalculateCurrentDistanceByCurrentWaypoint(TCarTest motor)
	{
		return false;
	}
	
	
	
	
	public virtual void MoveNext(MotorControl motor) {
	
	}
	
	public virtual void MoveNext(TCarTest motor) {
	
	}
	
	private WayPointItem[] FillWaypoints() {
		List<Component> list = new List<Component>(waypointContainer.GetComponentsInChildren(typeof(WayPointItem)));
		List<WayPointItem> list2 = list.ConvertAll((Component c) => {
			return (WayPointItem) c;
		} );
		list2.Sort((WayPointItem a, WayPointItem b) => {
			// Names are parsed as integers so "10" sorts after "9"; a non-numeric name makes
			// Convert.ToInt32 throw.
			return Convert.ToInt32(a.name).CompareTo(Convert.ToInt32(b.name));	
		});
		return list2.ToArray();
	}
	
	public Vector3 GetStartPosition(int players, int index){
		// Returns the spawn point at index.
		return spawpoints.points[index].position;
	}
	
	
	public WayPointItem GetWayPoint(int index) {
		return waypoints[index];
	}
	
	
	public virtual int GetPrevWaypoint(MotorAI car)
	{
		return 0;
	}
	
	
		public virtual int GetPrevWaypoint(TCar_R car)
	{
		return 0;
	}
	
	public Transform StartPoint
	{
		get
		{
			return startPoint;
		}
	}
	
	public float RoadDistance
	{
		get
		{
			return roadDistance;
		}
	}
	
	
	
	/// <summary>
	/// In the base class this is a plain difference, positive when the hero is ahead; subclasses
	/// may override it.
	/// </summary>
	public virtual float DiffDistance(float heroDistance, float aiDistance){
		return heroDistance - aiDistance;
	}
	
	public virtual float GetWaypointDistance(WayPointItem wp)
	{
		return wp.distance;
	}
	
	public virtual bool CalculateNextPosition(TrafficInfo info, MotorPlayer hero, int direction)
	{
		Debug.Log("CalculateNextPosition:====");
		return false;
	}
	
	public  Vector3 GetPositionBetween(int fromIndex, int toIndex, float pos, int direction, float positionFactor){
		
		// The lateral offset is the centre shift (RightWide − LeftWide)/2 plus direction ×
		// (RightWide + LeftWide − 4) × positionFactor along right. For example, widths of 6 and 10
		// with direction 1 and factor 0.25 give 2 + 3 = 5.
		Vector3 fromPosition = waypoints[fromIndex].t.position + waypoints[fromIndex].t.right * ((waypoints[fromIndex].RightWide - waypoints[fromIndex].LeftWide)*0.5f + direction*(waypoints[fromIndex].RightWide + waypoints[fromIndex].LeftWide - 4) * positionFactor);
		Vector3 toPosition = waypoints[toIndex].t.position + waypoints[toIndex].t.right * ((waypoints[toIndex].RightWide - waypoints[toIndex].LeftWide)*0.5f + direction*(waypoints[toIndex].RightWide + waypoints[toIndex].LeftWide - 4) * positionFactor);
		// The factor is pos's fraction between the two waypoints' distances; for example, from 100
		// to 200 at 150 gives 0.5. From waypoint 0, only the target's distance is used as the
		// divisor, and Lerp clamps the result.
		float factor = fromIndex == 0? pos/waypoints[toIndex].distance: ((pos - waypoints[fromIndex].distance)/ (waypoints[toIndex].distance - waypoints[fromIndex].distance));
		
		return Vector3.Lerp(fromPosition, toPosition, factor);
		
	}
	
	#region public methods

	public void UpdateLapPlane( int lap) {
		
		// The banner is rebuilt only when the lap changes; currentLapPlaneIndex starts at 0,
		// matching the start banner created in the constructor.
		if(currentLapPlaneIndex != lap)
		{
			currentLapPlaneIndex = lap;
			DestroyLapPlane();
			lapFontObj = ShowLap(lapPlaneObj.transform, lap < laps? lap : 3);
		}
	}
	
	public void DestroyLapPlane(){
		if(lapFontObj != null)
			GameObject.DestroyObject(lapFontObj);
	}
	
	public void ShowLapPlane(bool show){
		// Shown puts the plane and banner on layer 0; hidden puts them on layer 31.
		int layer = show ? 0 : 31;
		lapPlaneObj.layer = layer;
		if(lapFontObj != null)
			lapFontObj.layer = layer;
	}
	
	#endregion
	
	#region private methods
	private static GameObject ShowLap(Transform root, int lap){
		GameObject p = Resources.Load(lapsFont[lap]) as GameObject;
		GameObject o = GameObject.Instantiate(p, root.position, root.rotation) as GameObject;
		o.transform.parent = root;
		// The new banner copies its root's layer, so a visibility state set by ShowLapPlane
		// carries over to the replacement.
		o.layer = root.gameObject.layer;
		return o;
	}
	#endregion
	
	
}
