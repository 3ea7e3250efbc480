/*
 * This is an AI racer built on MotorControl. It enables auto-drive and tags itself "enemy" so
 * AutoAttack can target it. Each frame it runs the inherited motor control, converts rigidbody
 * speed to km/h once the race has started, and brakes on hard turns at speed. A hit comes in
 * through Attacted, which briefly holds the body with heavy drag and then launches it away from
 * the attacking racer. MotorDamping scales torque against the player's torque and standing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MotorAI : MotorControl
{
    public LayerMask AIRacerDedectionLayer = 65536;

    private List<Transform> ThreatRivals = new List<Transform>();

    public float DedectionRadius = 30f;

    public float DedectionFrequency = 0.3f;

    private float CollisionAvoidAngle = 30f;

    private float CollisionAvoidAngleCos = 0.707f;

    public float CollisionAvoidTime = 1f;

    public float CollisionAvoidFactor = 1f;

    private MotorControl racer;

    private float normalTorque;

    private Vector3 threatPositionAtNearestApproach = Vector3.zero;

    private Vector3 ourPositionAtNearestApproach = Vector3.zero;

    private Collider[] DedectedObjects;

    public float DedectedRacerCount;

    private float NextDedectCycle;

    private TCarTest threat;

    public float SteerFactor;

	[HideInInspector]
	public Vector3 velocity;

	public int life = 4;

	public override void Awake()
	{
		base.Awake();
		isAutoDrive = true;
		life = 4;
	}

	public void Start()
	{
		base.Start();
		base.tag = "enemy";
	}

	protected override void FixedUpdate()
	{
		base.FixedUpdate();
	}

	public override void Update()
	{
		base.Update();
		if (CurrentState == GameState.start)
		{
			IsStartGame = true;
			speed = myRigidbody.velocity.magnitude * 3.6f;
		}
		CalculateRoute();
		// Braking needs a steer of at least 0.5, ground contact and more than 100 km/h. For
		// example, 30 m/s reads as 108 km/h, so a steer of 0.6 brakes.
		if (Mathf.Abs(steer) >= 0.5f && isGrounded && speed > 100f)
		{
			brake = true;
		}
		else
		{
			brake = false;
		}
	}

	protected void CalculateRoute()
	{
		UpdateMotorControl();
	}

	protected override void UpdateMotorControl()
	{
		base.UpdateMotorControl();
		if (currentVisibleLayer > 0)
		{
			steer = num;
		}
	}

	public void MotorDamping()
	{
		if (racer == null)
		{
			racer = raceMgr.racer;
			normalTorque = torque;
		}
		if (!(racer != null))
		{
			return;
		}
		float distanceToRacer = Vector3.Distance(racer.transform.position, base.transform.position);
		// Torque moves by 5 per second, clamped between 0.5 and 1.5 times the player's torque,
		// depending on the gap and the standing comparison. Otherwise it snaps back to the torque
		// captured on the first call.
		if (distanceToRacer > 30f && register.standing > racer.register.standing)
		{
			torque += Time.deltaTime * 5f;
			if (torque >= racer.torque * 1.5f)
			{
				torque = racer.torque * 1.5f;
			}
		}
		else if (register.standing < racer.register.standing)
		{
			torque -= Time.deltaTime * 5f;
			if (torque <= racer.torque * 0.5f)
			{
				torque = racer.torque * 0.5f;
			}
		}
		else
		{
			torque = normalTorque;
		}
	}

	public IEnumerator Damped()
	{
		// A drag of 100 holds the body nearly still for 0.15 s before the push is applied.
		base.rigidbody.drag = 100f;
		yield return new WaitForSeconds(0.15f);
		PushedAwayByAttack(raceMgr.racer);
		base.rigidbody.drag = 0f;
	}

	public void Attacted()
	{
		StartCoroutine(Damped());
	}

	public void PushedAwayByAttack(MotorControl other)
	{
		myRigidbody.angularDrag = 0f;
		myRigidbody.drag = 0f;
		// The angular velocity cap is raised so that the fixed spin below is not clamped.
		myRigidbody.maxAngularVelocity = 100f;
		Vector3 forward = raceMgr.motorCamera.myTransform.forward;
		forward.y = 0f;
		Debug.Log(string.Concat(other,"    ",bodyTransform));
		Vector3 local = other.bodyTransform.InverseTransformPoint(bodyTransform.position);
		Vector3 ratio = RaceConst.Strike_Speed_Ratio_Power3 * 0.5f;
		// The ratio is half the strike constant. Its y lifts the body, its z scales the attacker's
		// speed along the camera's flattened forward, and its x pushes sideways toward the side of
		// the attacker this body is on: local.x > 0 gives +1, otherwise -1.
		myRigidbody.velocity = Vector3.up * ratio.y + forward * other.speed * ratio.z + raceMgr.motorCamera.myTransform.right * ratio.x * ((!(local.x > 0f)) ? (-1) : 1);
		myRigidbody.angularVelocity = new Vector3(-10f, 10f, -10f);
	}
}
