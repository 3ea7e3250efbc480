/*
 * Counted timed prop whose interruption also turns off super mode on the watched motor.
 */
using UnityEngine;

public class Prop_Super:Props{

	public bool isChecked;

	public Prop_Super(float fullTime,int count):base(fullTime,count){
		
	}
		
	public override void UpdateStatus(float deltaTime)
	{
		if(progress>0)
		{
			progress-=deltaTime;
			// Clamps progress to 0 on expiry, unlike the base, so GetProgress does not report a
			// negative fraction.
			if(progress<0)
			{
				progress=0;
				cd=false;
			}
		}
	}

	public override void FireProp()
	{
		if(!cd && count>0)
		{
			count--;                                                     
			progress=fullTime;
			cd=true;
		}
	}

	public override void Interrupted()
	{
		base.Interrupted();
		RaceManager.instance.GetWatchMotor().DisableSuperMode();
	}
}
