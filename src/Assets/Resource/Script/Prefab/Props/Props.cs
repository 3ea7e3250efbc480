/*
 * Base for timed props. FireProp spends one count and starts a countdown of fullTime, UpdateStatus
 * runs it down each frame, and cd blocks refiring until it expires.
 */
using UnityEngine;

public class Props{
	
	public float fullTime;
	public float progress;
	public bool cd;
	/// <summary>
	/// Stays -1 when no count is passed, so the base FireProp never fires for such props.
	/// </summary>
	public int count = -1;
	
	public Props(float fullTime,int? count){
		if (count != null){
			this.count = (int)count;
		}
		this.fullTime = fullTime;
	}
	
	public virtual void UpdateStatus(float deltaTime)
	{
		if(progress>0)
		{
			progress-=deltaTime;
			if(progress<0)
			{
				cd=false;
			}
		}
	}
	
	public float GetProgress()
	{
		// Fraction of time left: progress 2.5 of fullTime 5 gives 0.5.
		return progress / fullTime;
	}
	
	public virtual void FireProp()
	{
		if(!cd && count>0)
		{
			count--;                                                     
			progress=fullTime;
			cd=true;
		}
	}
	
	public virtual void EatAProp()
	{
		count++;
	}

	protected virtual void  FirePropImp(){
		Debug.Log ("FirePropImp");
	}
	
	protected virtual void EndPropImp(){
		Debug.Log ("StopPropImp");
	}

	public virtual void Interrupted()
	{
		progress = 0;
		cd = false;
	}
}
