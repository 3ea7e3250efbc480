// Stand-in for NGUI's UIToggle: a checkbox or, with a group, a radio button; a tap toggles it and a change runs its On Value Change list.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	// Toggles that are enabled now, searched to keep groups exclusive.
	public static List<UIToggle> list = new List<UIToggle>();

	// The toggle whose On Value Change list is running.
	public static UIToggle current;

	public int group = 0;
	public UIWidget activeSprite;
	public bool startsActive = false;
	public bool optionCanBeNone = false;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	bool mIsActive = true;
	bool mStarted = false;

	// Before the toggle starts this sets the state it starts with; in a group, a checked toggle can only be
	// unchecked by checking another one, unless optionCanBeNone.
	public bool value
	{
		get { return mStarted ? mIsActive : startsActive; }
		set
		{
			if (!mStarted) startsActive = value;
			else if (group == 0 || value || optionCanBeNone) Set(value);
		}
	}

	void OnEnable() { list.Add(this); }

	void OnDisable() { list.Remove(this); }

	// Takes the starting state, running the On Value Change list and unchecking the rest of the group as NGUI does.
	void Start()
	{
		mIsActive = !startsActive;
		mStarted = true;
		Set(startsActive);
	}

	void OnClick()
	{
		if (enabled) value = !value;
	}

	void Set(bool state)
	{
		if (!mStarted)
		{
			mIsActive = state;
			startsActive = state;
			if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;
			return;
		}
		if (mIsActive == state) return;

		if (group != 0 && state)
		{
			list.RemoveAll(t => t == null);
			for (int i = 0, imax = list.Count; i < imax; )
			{
				UIToggle toggle = list[i];
				if (toggle != this && toggle.group == group) toggle.Set(false);
				if (list.Count != imax)
				{
					imax = list.Count;
					i = 0;
				}
				else ++i;
			}
		}

		mIsActive = state;
		if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;

		if (current == null)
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
