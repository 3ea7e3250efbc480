/*
 * A homing projectile that steers toward AItarget once per frame and, on its first trigger contact
 * with that target, plays an explosion and knocks the target away. Start plays the smoke, records
 * the starting distance used to shape the flight arc, spawns an inactive explosion parented to the
 * target, and then starts the Shoot coroutine. OnTriggerEnter checks the hit and picks which
 * target component handles the knockback from the race mode. DestroyBaoZha runs the knockback and
 * then, one second later, removes the effect and the bullet itself.
 */
using UnityEngine;
using System.Collections;

public class Bullet : MonoBehaviour {
	public GameObject AItarget;
	float distanceToTarget;
	public float speed = 10000;
	private bool move = true;
	GameObject BaoZha;
	float strikeCount;

	// Use this for initialization
	void Start () {
        transform.Find("smokeObj").particleSystem.Play();
        distanceToTarget = Vector3.Distance(transform.position, AItarget.transform.position);
		SetUpBaoZha ();
		StartCoroutine(Shoot());
	}
	
	private IEnumerator Shoot(){
		while(move){
			Vector3 hisPos = AItarget.transform.position; //he is the target gameobject!
			
			transform.LookAt(hisPos);
			// The upward pitch shrinks as the bullet closes in, so the path arcs: starting 100
			// units away and now 50 away gives Min(1, 0.5) * 12 = 6, and Euler(-6,0,0) tilts the
			// nose 6 degrees upward from the straight line to the target.
			float angle = Mathf.Min(1, Vector3.Distance(transform.position, hisPos) / distanceToTarget) * 12f;
			transform.rotation *= Quaternion.Euler(Mathf.Clamp(-angle, -42, 42), 0, 0);
			float currentDist = Vector3.Distance(transform.position, AItarget.transform.position);
			// Within 0.5 units the loop ends after this frame's final step.
			if (currentDist < 0.5f)
			{
				move = false;
			}
			// Capping the step at the remaining distance keeps a fast bullet from overshooting the
			// target in a single frame.
			transform.Translate(Vector3.forward * Mathf.Min(speed * Time.deltaTime, currentDist));
			yield return null;
		}
	}

	void OnTriggerEnter(Collider other){	
        // Smoke emission stops on any trigger contact, including contact with objects that are not
        // the target.
        transform.Find("smokeObj").particleSystem.emissionRate = 0;
		// strikeCount below 1 lets only the first contact with the target's rigidbody trigger the
		// explosion.
		if (other.attachedRigidbody == AItarget.rigidbody && strikeCount < 1) {
			BaoZha.SetActive(true);
			if(RaceManager.instance.sound){
				RaceManager.instance.sound.PlayToolSound(SoundController.SoundType.AUDIO_EXPLODE);
			}
			// The flag is 0 in rank and survivor modes, where MotorAI handles the knockback, and 1
			// in every other mode, where TCarTest handles it.
			int moveFlag = 1;
			if(RaceManager.levelConfig.mode == ModeInfoData.MODE_RANK || RaceManager.levelConfig.mode == ModeInfoData.MODE_SURVIVOR){
				moveFlag = 0;
			}
            StartCoroutine("DestroyBaoZha",moveFlag);
			strikeCount ++;
		}	
	}

	void SetUpBaoZha(){
		GameObject baozha = Resources.Load("Prefabs/Particles/EFX_GEp/EFX_GEp") as GameObject;
		// The effect is spawned at the target's pose and parented to it so that it follows the
		// target, and it stays hidden until a hit.
		BaoZha = Instantiate(baozha,AItarget.transform.position,AItarget.transform.rotation) as GameObject;
		BaoZha.transform.parent = AItarget.transform;
		BaoZha.SetActive(false);
	}
	
	private IEnumerator DestroyBaoZha(int moveFlag){												
				if(moveFlag == 0){
					AItarget.GetComponent<MotorAI> ().FlyAwayByStrike(RaceManager.instance.GetWatchMotor(),false);
				}else if(moveFlag == 1){
					AItarget.GetComponent<TCarTest>().FlyAwayByStrike(RaceManager.instance.GetWatchMotor(),true,false);
				}
                // The one-second wait lets the explosion play before it is destroyed.
                yield return new WaitForSeconds(1.0f);
				Destroy(BaoZha);
				if(moveFlag == 0){
					RaceManager.instance.raceUI.BiBi(null,true);
					AItarget.GetComponent<MotorAI> ().RecoverFromCrashed();
				}else{
					RaceManager.instance.raceUI.BiBi(null,true);
				}
				Debug.Log("-------------------" + name);
				if(AItarget && AItarget.activeInHierarchy)
		    		AItarget.transform.GetComponentInChildren<Collider>().enabled = false;
				strikeCount = 0;
				Destroy(gameObject);
	}
}
