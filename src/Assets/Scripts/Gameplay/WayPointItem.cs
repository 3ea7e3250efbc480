/*
 * Holds per-waypoint data: two brake speeds, a transform reference, and hidden angle, distance and
 * left and right widths that default to 2.
 */
using UnityEngine;

[AddComponentMenu("Racing Game Kit/Waypoint/Waypoint Item")]
[ExecuteInEditMode]
public class WayPointItem : ItemBase
{
	public float SoftBrakeSpeed;
	public float HardBrakeSpeed;
	[HideInInspector]
	public float angle;
	[HideInInspector]
	public float distance;	
	public Transform t;
	[HideInInspector]
	[SerializeField]
	public bool SeperatedWiders = true;
	[HideInInspector]
	public float LeftWide = 2f;
	[HideInInspector]
	public float RightWide = 2f;
}
