/*
 * Uncounted timed prop: firing starts the base countdown whenever it is not cooling down.
 */
using UnityEngine;

public class Prop_Nitro:Props{
	
	public Prop_Nitro(float fullTime):base(fullTime,null){
	}
	
	public override void FireProp(){
		if(!cd)
		{
			progress = fullTime;
			cd = true;
		}
	}
}
