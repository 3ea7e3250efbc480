/*
 * Draws a spawn icon at each assigned point, in edit mode only.
 */
using UnityEngine;

public class SpawPointManager : MonoBehaviour {

	public Transform[] points;
	
	void OnDrawGizmos()
	{
		if (Application.isPlaying)
		{
			return;
		}
		for (int i = 0; i < points.Length; ++i)
		{
			Gizmos.DrawIcon(points[i].position, "icon_spawnpoint.tif");
		}
		
	}
}
