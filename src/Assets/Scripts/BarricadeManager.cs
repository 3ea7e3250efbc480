/*
 * Gathers every child with a Rigidbody as a barricade at Start and records each one's starting
 * pose so Reset can restore it. The component exposes itself through the static instance. Strike
 * starts a per-barricade countdown; Update decrements the running countdowns, and when one drops
 * below zero it stops the body and hides the barricade. Update returns early until a strike has
 * been registered since the last Reset.
 */
using UnityEngine;
using System.Collections.Generic;

public class BarricadeManager : MonoBehaviour {
	
	public List<Transform> barricades = new List<Transform>();
	
	
	
	
	private Transform[] trans;
	private Vector3[] savedPositions;
	private Vector3[] savedRotations;
	
	
	//将被反弹的障碍物，当反弹到一个时间后，隐藏
	private float[] strikeTimes;
	private int strikeCount;
	
	public static BarricadeManager instance;
	
	void Start () {
		instance = this;
		
		// GetComponentsInChildren also returns this object's own Transform, so the root counts too
		// if it has a Rigidbody.
		trans = gameObject.GetComponentsInChildren<Transform>();
		foreach(Transform t in trans)
		{
		if(t.GetComponent<Rigidbody>() != null)
			barricades.Add(t);
		
		}
		savedPositions = new Vector3[barricades.Count];
		savedRotations = new Vector3[barricades.Count];
		strikeTimes = new float[barricades.Count];
		
		for(int i =0; i < barricades.Count; i++)
		{
			barricades[i].gameObject.layer = RaceConst.LAYER_Barricade;
			// Each barricade is renamed to its list index, the same index that Strike and
			// FlyAwayByStrike take.
			barricades[i].name = i.ToString();
			
			savedPositions[i] = barricades[i].position;
			savedRotations[i] = barricades[i].localEulerAngles;
		}
	}
	
	void Update () {
		if(strikeCount <= 0) return;
		
		float deltaTime = Time.deltaTime;
		for(int i =0 ; i < barricades.Count; i++)
		{
			if(strikeTimes[i] > 0)
			{
				strikeTimes[i] -= deltaTime;
				// A timer that was exactly zero is skipped above, so only a countdown that crosses
				// below zero hides the barricade.
				if(strikeTimes[i] < 0)
				{
					Rigidbody body = barricades[i].rigidbody;
					Vector3 z = Vector3.zero;
					barricades[i].rigidbody.velocity = z;
					body.angularVelocity = z;
					barricades[i].gameObject.SetActive(false);
				}
			}
		}
	}
	
	void OnDestroy(){
		instance = null;
	}

	public void Reset(){
		for(int i=0; i < barricades.Count; i++)
		{
			barricades[i].gameObject.SetActive(true);
			barricades[i].position = savedPositions[i];
			barricades[i].localEulerAngles = savedRotations[i];
			strikeTimes[i] = 0;
		}
		strikeCount = 0;
	}
	
	
	public void Strike(int index, bool fly, RaceManager raceMgr, MotorControl other)
	{
		// Counts the barricade only when it had no running timer, so striking it again before it
		// hides does not count twice.
		if(strikeTimes[index] <=0) strikeCount++;
		// A repeated strike restarts the countdown from the full disappear time.
		strikeTimes[index] = RaceConst.BARRICADE_DISAPPEAR_TIME;
		if(fly)FlyAwayByStrike(index, raceMgr, other);
		
	}
	
	public void FlyAwayByStrike (int i, RaceManager raceMgr, MotorControl other) {
		
			barricades[i].rigidbody.angularDrag = 0;
			barricades[i].rigidbody.drag = 0;
			barricades[i].rigidbody.maxAngularVelocity = 100;
			
			
			Vector3 forward = raceMgr.motorCamera.transform.forward;
			// Zeroing y keeps the forward push horizontal; the vector is not renormalized, so a
			// pitched camera shortens it.
			forward.y = 0;
			
			Vector3 local = other.transform.InverseTransformPoint(barricades[i].position);
			
			Vector3 speedRatio = RaceConst.Strike_Speed_Ratio_Power4;
			
			// The velocity sums an upward part, a part along the camera's forward scaled by the
			// striker's speed, and a sideways part along the camera's right whose sign follows the
			// side of the striker the barricade sits on (local.x).
			barricades[i].rigidbody.velocity = Vector3.up * speedRatio.y  * 0.25f + forward * other.speed * speedRatio.z + raceMgr.motorCamera.transform.right * speedRatio.x  * (local.x > 0? 1: -1) * 0.25f;
			barricades[i].rigidbody.angularVelocity = new Vector3(-10, 10, -10);
	}
	
}
