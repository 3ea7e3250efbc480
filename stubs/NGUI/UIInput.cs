// Stand-in for NGUI's UIInput: a text field keeping its value (shown on its label, or the default text when empty); a change runs its On Change list, a submit (the keyboard's Enter) its On Submit list.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	// The input whose On Change list is running.
	public static UIInput current;

	public UILabel label;
	public string defaultText = "";
	public int characterLimit = 0;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public List<EventDelegate> onSubmit = new List<EventDelegate>();

	[SerializeField] protected string mValue = "";

	bool mInitDone = false;

	public string value
	{
		get { return mValue; }
		set
		{
			if (value == null) value = "";
			if (characterLimit > 0 && value.Length > characterLimit) value = value.Substring(0, characterLimit);
			if (mValue == value) return;
			mValue = value;
			// Set while the prefab loads (before Awake): kept only, as NGUI's saved value.
			if (!mInitDone) return;
			UpdateLabel();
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

	// The typed text is done: runs the On Submit list.
	public void Submit()
	{
		if (current == null)
		{
			current = this;
			try
			{
				EventDelegate.Execute(onSubmit);
			}
			finally
			{
				current = null;
			}
		}
	}

	// The label's text in the prefab is the default text, as in NGUI.
	void Awake()
	{
		mInitDone = true;
		if (label != null && string.IsNullOrEmpty(defaultText)) defaultText = label.text;
		UpdateLabel();
	}

	void UpdateLabel()
	{
		if (label != null) label.text = string.IsNullOrEmpty(mValue) ? defaultText : mValue;
	}
}
