/*
 * Stores a loop flag and a SpawPointManager reference; Unity adds a SplineInterpolator alongside.
 */
using UnityEngine;

[AddComponentMenu("Racing Game Kit/Waypoint/WayPoint Manager")]
[ExecuteInEditMode]
[RequireComponent(typeof(SplineInterpolator))]
public class WayPointManager : MonoBehaviour {
	
	public bool loop;
	public SpawPointManager spawpoints;
}
