// Stand-in for NGUI's UIProgressBar: a value from 0 to 1 (in steps when numberOfSteps > 1); a change runs its On Value Change list.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	// The bar whose On Value Change list is running.
	public static UIProgressBar current;

	public int numberOfSteps = 0;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	[SerializeField] protected float mValue = 1f;

	bool mAwake = false;

	public float value
	{
		get
		{
			if (numberOfSteps > 1) return Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
			return mValue;
		}
		set
		{
			float before = this.value;
			mValue = Mathf.Clamp01(value);
			// Set while the prefab loads (before Awake): kept only.
			if (mAwake && before != this.value && current == null)
			{
				current = this;
				try
				{
					EventDelegate.Execute(onChange);
				}
				finally
				{
					current = null;
				}
			}
		}
	}

	protected virtual void Awake()
	{
		mAwake = true;
	}
}
