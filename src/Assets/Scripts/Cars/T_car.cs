using UnityEngine;

/// <summary>
/// Empty component: Start and Update do nothing, so attaching it has no effect.
/// </summary>
public class T_Car : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
