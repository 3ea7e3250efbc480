/*
 * Replaces each child PropPointItem marker with a pickup prefab chosen by the marker's type, then
 * tracks when each pickup is taken so it can come back. Eat records the pickup's time, and hides
 * it unless it is a dash pickup. Update advances a clock about once a second and reactivates
 * pickups whose wait has passed refreshTime. Reset shows the non-dash pickups again and clears
 * every wait.
 */
using UnityEngine;
using System.Collections.Generic;

public class PropPointManager : MonoBehaviour {
	
	public GameObject[] prefabProperties;
	public float refreshTime = 3;
	GameObject[] propItems;
	/// <summary>
	/// Time of the last Eat for the pickup at the same index in propItems; zero means it is not
	/// waiting to respawn.
	/// </summary>
	float[] eatTimes;
	/// <summary>
	/// Advanced only in batches, once timeInterval passes 1, so respawn checks run about once per
	/// second.
	/// </summary>
	float systemTime;
	float timeInterval;
	/// <summary>
	/// Whether the dash items have been grounded. 
	/// </summary>
	bool isGrounded;

	List<Transform> dashTrans = new List<Transform>();
	
	void Awake () {
		gameObject.layer = RaceConst.LAYER_PROP;
		
		PropPointItem[] nodePointItems = gameObject.GetComponentsInChildren<PropPointItem>();
		int itemCount = nodePointItems.Length;
		propItems = new GameObject[itemCount];
		eatTimes = new float[itemCount];
		isGrounded = false;
		for (int i = 0; i < itemCount; ++i)
		{
			if (nodePointItems[i] != this.transform)
			{
				Vector3 point = nodePointItems[i].transform.position;
				point.y += 0.3f;
				GameObject obj = null;
				if(nodePointItems[i].type == RaceConst.PropItemType.N2O)
				{
					obj = Instantiate(prefabProperties[0], point, nodePointItems[i].transform.rotation) as GameObject;
					obj.tag= "PropNitro";
					obj.layer = RaceConst.LAYER_PROP;
				}
				else if(nodePointItems[i].type == RaceConst.PropItemType.MAGNET)
				{
						obj = Instantiate(prefabProperties[1], point, nodePointItems[i].transform.rotation) as GameObject;
					obj.tag= "PropMagnet";
					obj.layer = RaceConst.LAYER_PROP;
				}
				else if(nodePointItems[i].type == RaceConst.PropItemType.DASH)
				{
					obj = Instantiate(prefabProperties[2], point, nodePointItems[i].transform.rotation) as GameObject;
					obj.transform.tag= "PropDash";
					obj.transform.gameObject.layer = RaceConst.LAYER_PROP;
					dashTrans.Add(obj.transform);
				}
				else
				{					
					obj = Instantiate(prefabProperties[3], point, nodePointItems[i].transform.rotation) as GameObject;
					obj.tag= "PropBullet";	
					obj.layer = RaceConst.LAYER_PROP;
				}
				obj.transform.parent = transform;
    			// The marker is destroyed at once; the spawned pickup keeps index i so that Eat
    			// and Update can find it.
    			DestroyImmediate(nodePointItems[i].gameObject);
				propItems[i] = obj;
			}
		}
	}
	
	void Update () {
		if( !isGrounded )
		{
			foreach(Transform trans in dashTrans)
			{
				Ray ray = new Ray(trans.transform.position, -Vector3.up);
				RaycastHit hitInfo;
				// Drops each dash pickup onto the first collider below it; with no hit it stays
				// where it spawned. This runs only on the first Update.
				if ( Physics.Raycast(ray, out hitInfo) ) {             			
					trans.position = hitInfo.point;
				} 				
			}
			isGrounded = true;
		}
		
		timeInterval += Time.deltaTime;
		if (timeInterval > 1)
		{
			systemTime += timeInterval;
			timeInterval = 0;
			for (int i = 0; i < propItems.Length; ++i)
			{
				// Example: eaten at systemTime 4 with refreshTime 3, it returns on the first tick
				// where systemTime exceeds 7.
				if (eatTimes[i] > 0 && systemTime - eatTimes[i] > refreshTime)
				{
					propItems[i].SetActive(true);
					eatTimes[i] = 0;
				}
			}
		}
	}
	
	public void Eat(GameObject obj)
	{
		if (propItems == null)
		{
			return;
		}
		for (int i = 0; i < propItems.Length; ++i)
		{
			if (obj == propItems[i])
			{
				eatTimes[i] = systemTime;
			}
		}
		if(obj.tag != "PropDash")
		{
			obj.SetActive(false);
		}
	}

	public void Reset()
	{
		if (propItems == null)
		{
			return;
		}
		for (int i = 0; i < propItems.Length; ++i)
		{
			if (propItems[i] != null && propItems[i].tag != "PropDash")
			{
				propItems[i].SetActive(true);
			}
			eatTimes[i] = 0;
		}

	}
}
