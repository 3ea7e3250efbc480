/*
 * Moves the object from its start position to destination along the easing curve chosen in
 * easing_option, starting after delay and lasting duration seconds.
 */
using UnityEngine;

public class EasingDemo : MonoBehaviour {
	
	private delegate float EasingFunction(float t, float b, float c, float d);
	
	public 	Vector3 		destination;
	public 	float 			duration = 1.0f;
	public	float			delay;
	
	private Vector3 		source;
	private Vector3 		delta;
	private float 			elapsed;
	
	public	EasingOption	easing_option;
	private	EasingFunction 	easing;
	
	// Use this for initialization
	void Start ()
	{
		source = transform.position;
		delta = destination - source;
		
		switch (easing_option) {
		case EasingOption.Linear :
			easing = Easing.Linear;
			break;
		case EasingOption.OutCubic :
			easing = Easing.OutCubic;
			break;
		case EasingOption.Bounce :
			easing = Easing.Bounce;
			break;
		case EasingOption.Elastic :
			easing = Easing.Elastic;
			break;
		case EasingOption.OutBackCubic :
			easing = Easing.OutBackCubic;
			break;
		}
	}

	// Update is called once per frame
	void Update ()
	{
		elapsed += Time.deltaTime;

		// Runs while the previous frame was still inside the window, and rtime is clamped, so the
		// last frame evaluates at t = duration; with delay 0.5, duration 1 and 0.2 s frames,
		// elapsed 1.6 gives rtime 1 and elapsed 1.8 stops.
		if (elapsed > delay && elapsed - Time.deltaTime < (delay + duration)) {
			Vector3 v;
			v = new Vector3 ();
			float rtime = Mathf.Min(elapsed - delay, duration);
			v.x = easing (rtime, source.x, delta.x, duration);
			v.y = easing (rtime, source.y, delta.y, duration);
			v.z = easing (rtime, source.z, delta.z, duration);

			transform.position = v;
		}
	}
}
