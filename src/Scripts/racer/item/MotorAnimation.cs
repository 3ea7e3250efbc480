/*
 * Drives the rider's Animator from the motor's script each frame. Start picks animation layer 2
 * for high motors or 0 for low ones. Update maps the steer value to left/right bools and a blend
 * float. For the hero only, it also weights layer 3 while an attack runs and calls StopAttack
 * after half a second.
 */
using UnityEngine;
public class MotorAnimation : MonoBehaviour
{
	public enum MotorHeight
	{
		high,
		low
	}

	public MotorAnimation.MotorHeight height;

	private Transform player;

	private MotorControl motorScript;

	private Animator ani;

	private float steer;

	private int layer;

	private float attackTime;

	// Use this for initialization
	private void Start()
	{
		motorScript = GetComponent<MotorControl>();
		player = motorScript.player;
		ani = player.GetComponent<Animator>();
		// This overwrites any value set on the public field, and Update reads it to choose which
		// blend float to drive.
		height = motorScript.motorInfo.IsHighMotor;
		if (height == MotorHeight.high)
		{
			layer = 2;
		}
		else
		{
			layer = 0;
		}
		ani.cullingMode = AnimatorCullingMode.BasedOnRenderers;
		ani.SetLayerWeight(layer, 1f);
	}

	// Update is called once per frame
	private void Update()
	{
		if (motorScript.isHero)
		{
			if (((MotorPlayer)motorScript).attack)
			{
				ani.SetLayerWeight(3, 1f);
				if (((MotorPlayer)motorScript).attackDir == 0)
				{
					ani.SetBool("attackLeft", true);
					ani.SetBool("attackRight", false);
				}
				else if (((MotorPlayer)motorScript).attackDir == 1)
				{
					ani.SetBool("attackRight", true);
					ani.SetBool("attackLeft", false);
				}
				// The time counts up only while attack is true, so at 60 fps StopAttack comes
				// after about 30 frames.
				attackTime += Time.deltaTime;
				if (attackTime >= 0.5f)
				{
					attackTime = 0f;
					((MotorPlayer)motorScript).StopAttack();
				}
			}
			else
			{
				ani.SetLayerWeight(3, 0f);
				ani.SetLayerWeight(layer, 1f);
				ani.SetBool("attackLeft", false);
				ani.SetBool("attackRight", false);
			}
		}

		steer = motorScript.aniSteer;

		if (steer > 0f)
		{
			ani.SetBool("n2l", false);
			ani.SetBool("n2r", true);
		}
		else if (steer < 0f)
		{
			ani.SetBool("n2r", false);
			ani.SetBool("n2l", true);
		}
		else
		{
			ani.SetBool("n2r", false);
			ani.SetBool("n2l", false);
		}
		// This pair is set the same way as the n2 pair, so both state sets get the same direction.
		if (steer > 0f)
		{
			ani.SetBool("s2l", false);
			ani.SetBool("s2r", true);
		}
		else if (steer < 0f)
		{
			ani.SetBool("s2r", false);
			ani.SetBool("s2l", true);
		}
		else
		{
			ani.SetBool("s2r", false);
			ani.SetBool("s2l", false);
		}
		// The value is scaled and its sign dropped, so a steer of -50 gives 0.5; the direction
		// comes from the bools above.
		float num = 0.01f * steer;

		if (height == MotorHeight.high)
		{
			ani.SetFloat("s2lf", Mathf.Abs(num));
		}
		else
		{
			ani.SetFloat("n2lf", Mathf.Abs(num));
		}
	}
}
