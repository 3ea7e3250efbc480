/*
 * Base for time-driven tweens: the owner feeds Update a time, and subclasses apply Translate with
 * a progress value from start to end.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimationAbstract {


	public float startTime;
	public float endTime;

	public UIEventListener.BoolDelegate handler;

	/// <summary>
	/// 0 means not started, 1 running and 2 finished. Once the state is 2, Update does nothing.
	/// </summary>
	private int state=0;

	public void Update(float t)
	{
		if (state == 2 || t < startTime)
		{
			return;
		}
		
		// Past endTime, a running tween snaps to progress 1 and reports true to the handler. One
		// that has not started takes the else branch first.
		if (t > endTime && state != 0)
		{
			if (state == 1)
			{
				state = 2;
				Translate(1);
				if (handler!=null)
					handler(null, true);
			}
		}
		else
		{
			if (state == 0)
			{
				state = 1;
				if (handler!=null)
					handler(null, false);
			}
			// With startTime 1, endTime 3 and t 2, progress is 0.5. A first call made after
			// endTime passes a progress above 1.
			Translate((t - startTime) / (endTime - startTime));
		}
	}
	
	public virtual void Translate(float progress){}
	
	
}
