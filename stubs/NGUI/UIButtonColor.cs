// Stand-in for NGUI's UIButtonColor: gives the target widget the colour of the button's state (normal, hover, pressed, disabled), at once rather than tweened.
using UnityEngine;

/// <summary>
/// Keeps the button's state and gives the matching colour to a UIWidget on the target. The normal
/// colour is read from that widget on first use.
/// </summary>
public class UIButtonColor : MonoBehaviour
{
	public enum State
	{
		Normal,
		Hover,
		Pressed,
		Disabled,
	}

	public GameObject tweenTarget;
	public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
	public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
	public Color disabledColor = Color.grey;

	protected Color mDefaultColor = Color.white;
	protected bool mInitDone = false;
	protected UIWidget mWidget;
	protected State mState = State.Normal;

	// The colour of the normal state: the target widget's colour when the button starts.
	public Color defaultColor
	{
		get
		{
			if (!mInitDone) OnInit();
			return mDefaultColor;
		}
		set
		{
			if (!mInitDone) OnInit();
			mDefaultColor = value;
			SetState(mState, true);
		}
	}

	public virtual bool isEnabled
	{
		get { return enabled; }
		set { enabled = value; }
	}

	protected virtual void OnInit()
	{
		mInitDone = true;
		if (tweenTarget == null) tweenTarget = gameObject;
		mWidget = tweenTarget.GetComponent<UIWidget>();
		if (mWidget != null) mDefaultColor = mWidget.color;
	}

	protected virtual void Awake()
	{
		if (!mInitDone) OnInit();
	}

	protected virtual void OnEnable()
	{
		if (mInitDone) SetState(State.Normal, true);
	}

	protected virtual void OnDisable()
	{
		if (mInitDone) SetState(State.Normal, true);
	}

	protected virtual void OnHover(bool isOver)
	{
		if (!isEnabled) return;
		if (!mInitDone) OnInit();
		SetState(isOver ? State.Hover : State.Normal, false);
	}

	protected virtual void OnPress(bool isPressed)
	{
		if (!isEnabled) return;
		if (!mInitDone) OnInit();
		SetState(isPressed ? State.Pressed : State.Normal, false);
	}

	/// <summary>
	/// The instant argument is unused here, while NGUI skips the colour tween only when it is true.
	/// </summary>
	public virtual void SetState(State state, bool instant)
	{
		if (!mInitDone) OnInit();
		mState = state;
		if (mWidget == null) return;
		switch (state)
		{
			case State.Hover: mWidget.color = hover; break;
			case State.Pressed: mWidget.color = pressed; break;
			case State.Disabled: mWidget.color = disabledColor; break;
			default: mWidget.color = mDefaultColor; break;
		}
	}
}
