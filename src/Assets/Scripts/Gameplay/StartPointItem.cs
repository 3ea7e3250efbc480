using UnityEngine;

//Attach this to GameObject that want to be positioned at start point
[AddComponentMenu("Racing Game Kit/Start Finish/Start Point")]
[ExecuteInEditMode]
public class StartPointItem : MonoBehaviour {
	
	void OnDrawGizmos () {
		Gizmos.DrawIcon(transform.position, "icon_startpoint.tif");
	}
}
