/*
 * Base for equipment attached to a car, with empty per-frame hooks that subclasses override.
 */
using UnityEngine;

public class Equipment 
{
	public TCarTest car;
	public bool enable = false;
	
	public Equipment(TCarTest car, RaceManager raceMgr)
	{
        this.car = car;
        // The equipment is enabled only when a car is given.
        enable = this.car != null;
	}
	
	public virtual void UpdatePlanePosition(Vector3 position)
	{
	}
	
	public virtual void UpdateStanding(int newStanding)
	{
	}
}
