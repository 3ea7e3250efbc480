/*
 * Each frame this component locks onto the nearest object tagged "enemy" ahead of this object,
 * shows a collimator marker on it, and fires a left or right attack through the race UI once the
 * enemy is close enough. Update picks the target and moves the marker, and ScaleAmim shrinks the
 * marker once per approach. Attack is reached from Update's distance checks or from a trigger
 * contact. The isAttack flag, shared by Update and Attack, decides when the marker is re-attached.
 */
using System.Collections;
using UnityEngine;
public class AutoAttack : MonoBehaviour
{
	/// <summary>
	/// These are compared with the distance to the nearest enemy. Within aimed_distance the marker
	/// shows, within pre_attack_distance it shrinks, and within start_attack_distance an attack
	/// fires.
	/// </summary>
	public float aimed_distance = 50f;

	public float pre_attack_distance = 10f;

	public float start_attack_distance = 4f;

	public Color m_color = new Color(1f, 0f, 0f, 0.1f);

	public Vector3 offset = new Vector3(0f, 1.1f, 0f);

	public Vector3 scale1 = new Vector3(0.7f, 0.7f, 1f);

	public Vector3 scale2 = new Vector3(0.4f, 0.4f, 1f);

	private RaceUI_NGUI raceUI;

	public bool disabelAttack = false;

	public bool isAttack = false;

	public GameObject collimator;

	private GameObject aimed_go;

	private Vector3 select_v;

	private bool isRun = false;

	// Use this for initialization
	private void Start()
	{
		collimator = Object.Instantiate(Resources.Load<GameObject>("Prefabs/Component/collimator")) as GameObject;
		if (collimator != null)
		{
			collimator.SetActive(false);
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		Attack(other.gameObject);
	}

	private void Attack(GameObject other)
	{
		if (raceUI == null)
		{
			GameObject raceUIObject = GameObject.Find("_RaceUI(Clone)");
			if (raceUIObject != null)
			{
				raceUI = raceUIObject.GetComponent<RaceUI_NGUI>();
			}
		}
		try
		{
			// No attack starts while either attack item reports progress above zero. If the UI or
			// its items cannot be read, the exception is logged and the attack is skipped.
			if (raceUI.itemAttackLeft.ItemProgress > 0f || raceUI.itemAttackRight.ItemProgress > 0f)
			{
				return;
			}
		}
		catch (System.Exception ex)
		{
			Debug.LogError(ex.Message);
			return;
		}
		Vector3 from = other.transform.position - base.transform.position;
		if (other.tag.Equals("enemy") && !disabelAttack)
		{
			// Clearing isAttack makes the next Update re-attach and re-scale the marker on the
			// nearest enemy.
			isAttack = false;
			// The y of forward × offset is positive when the target is on the right. For example,
			// forward (0,0,1) and offset (1,0,0) give y = 1, so AttackRight runs.
			if (Vector3.Cross(base.transform.forward, from).y > 0f)
			{
				if (raceUI != null)
				{
					raceUI.AttackRight();
				}
			}
			else if (raceUI != null)
			{
				raceUI.AttackLeft();
			}
		}
	}

	// Update is called once per frame
	private void Update()
	{
		if (collimator == null)
		{
			collimator = Object.Instantiate(Resources.Load<GameObject>("Prefabs/Component/Collimator")) as GameObject;
			if (collimator != null)
			{
				collimator.SetActive(false);
			}
		}
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("enemy");
		float nearestDistance = 0f;
		GameObject nearestEnemy = null;
		bool isFirst = true;
		for (int i = 0; i < enemies.Length; i++)
		{
			GameObject enemy = enemies[i];
			Vector3 toEnemy = -base.transform.position + enemy.transform.position;
			// Only enemies whose z offset has the same sign as forward.z count, so a car facing +z
			// ignores those behind it in z.
			if (toEnemy.z * base.transform.forward.z > 0f)
			{
				float magnitude = toEnemy.magnitude;
				if (isFirst)
				{
					isFirst = false;
					nearestDistance = magnitude;
					nearestEnemy = enemy;
					select_v = toEnemy;
				}
				else if (magnitude < nearestDistance)
				{
					nearestEnemy = enemy;
					nearestDistance = magnitude;
					select_v = toEnemy;
				}
			}
		}
		if (nearestEnemy != null)
		{
			if (aimed_distance >= nearestDistance)
			{
				if (!isAttack)
				{
					isAttack = true;
					aimed_go = nearestEnemy;
					collimator.SetActive(true);
					collimator.transform.parent = nearestEnemy.transform;
					collimator.transform.localPosition = offset;
					collimator.transform.localScale = scale1;
					collimator.transform.rotation = nearestEnemy.transform.rotation;
				}
				else if (aimed_go != nearestEnemy)
				{
					isAttack = true;
					aimed_go = nearestEnemy;
					collimator.SetActive(true);
					collimator.transform.parent = nearestEnemy.transform;
					collimator.transform.localPosition = offset;
					collimator.transform.localScale = scale1;
					collimator.transform.rotation = nearestEnemy.transform.rotation;
				}
				if (pre_attack_distance >= nearestDistance)
				{
					if (isAttack && !isRun)
					{
						collimator.SetActive(true);
						collimator.transform.parent = nearestEnemy.transform;
						collimator.transform.localPosition = offset;
						collimator.transform.localScale = scale1;
						StartCoroutine(ScaleAmim(nearestEnemy));
					}
					if (nearestEnemy.name.StartsWith("TCar"))
					{
						// Enemies named "TCar…" are attacked 20 units sooner; with the default of
						// 4, that is within 24.
						if (start_attack_distance + 20f >= nearestDistance && isAttack)
						{
							Attack(nearestEnemy.gameObject);
						}
					}
					else if (start_attack_distance >= nearestDistance && isAttack)
					{
						Attack(nearestEnemy.gameObject);
					}
				}
			}
			else
			{
				collimator.SetActive(false);
				isAttack = false;
			}
		}
		else
		{
			collimator.SetActive(false);
			isAttack = false;
		}
	}

	/// <summary>
	/// Lerps the marker from its current scale to scale2 in steps of 0.05, one per fixed update,
	/// which takes about 20 physics steps. isRun keeps a second run from starting meanwhile.
	/// </summary>
	private IEnumerator ScaleAmim(GameObject other)
	{
		if (isRun)
		{
			yield break;
		}
		isRun = true;
		Vector3 curScale = collimator.transform.localScale;
		float i = 0f;
		while (i <= 1f)
		{
			collimator.transform.localScale = Vector3.Lerp(curScale, scale2, i);
			yield return new WaitForFixedUpdate();
			i += 0.05f;
		}
		isRun = false;
	}

	private void OnDrawGizmos()
	{
		Gizmos.color = m_color;
		Gizmos.DrawSphere(base.transform.position, aimed_distance);
		Gizmos.color = Color.yellow;
		Gizmos.DrawLine(base.transform.position, base.transform.position + select_v);
	}
}
