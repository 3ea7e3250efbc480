/*
 * Places a copy of the race manager's status-plane prefab 1.5 units above the car. Each frame it
 * turns the plane toward a given position and bobs the plane's first child up and down.
 */
using UnityEngine;

public class Eq_StatusPlane : Equipment 
{
	GameObject statusPlane;
	Transform statusPlaneTransform;
	Transform itemTransform;
    float sizeTime = 0f;
	
	Vector3 originalPos;
	
	public Eq_StatusPlane(TCarTest car, RaceManager raceMgr):base(car, raceMgr)
	{
		GameObject plane = GameObject.Instantiate(raceMgr.statusPlane) as GameObject;
		SetupStandingPlane(plane);
	}
	
	public void SetupStandingPlane(GameObject plane)
	{
		statusPlane = plane;
		statusPlaneTransform = plane.transform;
		
		// The prefab must have at least one child, because the first child is the part that bobs.
		itemTransform = statusPlaneTransform.GetChild(0);
		
		// The stored x and z stay fixed, and only y is rewritten while it bobs.
		originalPos = itemTransform.localPosition;
		
		statusPlaneTransform.parent = car.transform;
		// The parent is set first, so this offset is measured from the car and the plane follows
		// it.
		statusPlaneTransform.localPosition = new Vector3(0, 1.5f, 0);
	}	
	
	public void HideMySelf()
	{
		// This moves only the plane object to layer 31; its children keep their own layers.
		statusPlane.layer = 31;
	}
	
	public void UpdateStatus(string spriteName)
	{
	}
	
	public override void UpdatePlanePosition(Vector3 position)
	{
		statusPlaneTransform.LookAt(position);
        // The timer wraps to 0 once it passes 0.5 s, so y falls from 15 toward 12.5 and then snaps
        // back; for example, 0.2 s gives y = 14.
        sizeTime += Time.deltaTime;
        if (sizeTime > 0.5f)
            sizeTime = 0f;
	
        originalPos.y = 15 - 5 * sizeTime;
        itemTransform.localPosition = originalPos;
    }
}
