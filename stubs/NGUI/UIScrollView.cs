// Stand-in for NGUI's UIScrollView: scrolls its panel by moving the panel's transform and, against it, the panel's clip region.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public delegate void OnDragFinished();

	public enum Movement
	{
		Horizontal,
		Vertical,
		Unrestricted,
	}

	public Movement movement = Movement.Horizontal;
	public OnDragFinished onDragFinished;

	UIPanel mPanel;
	bool mStartSaved = false;
	Vector3 mStartPosition;
	bool mDragged = false;

	public UIPanel panel
	{
		get
		{
			if (mPanel == null) mPanel = GetComponent<UIPanel>();
			return mPanel;
		}
	}

	public bool canMoveHorizontally { get { return movement != Movement.Vertical; } }

	public bool canMoveVertically { get { return movement != Movement.Horizontal; } }

	void Awake()
	{
		SaveStart();
	}

	void SaveStart()
	{
		if (mStartSaved) return;
		mStartSaved = true;
		mStartPosition = transform.localPosition;
	}

	// Moves the content by that much; the clip region stays where it is on screen.
	public void MoveRelative(Vector3 relative)
	{
		SaveStart();
		transform.localPosition += relative;
		if (panel != null)
		{
			Vector4 cr = panel.clipRange;
			cr.x -= relative.x;
			cr.y -= relative.y;
			panel.clipRange = cr;
		}
	}

	// Scrolls back to where the content was at the start.
	public void ResetPosition()
	{
		SaveStart();
		MoveRelative(mStartPosition - transform.localPosition);
	}

	// A drag moves the content along the allowed axes; its release ends the drag.
	void OnDrag(Vector2 delta)
	{
		if (!enabled) return;
		mDragged = true;
		MoveRelative(new Vector3(canMoveHorizontally ? delta.x : 0f, canMoveVertically ? delta.y : 0f, 0f));
	}

	void OnPress(bool isPressed)
	{
		if (isPressed || !mDragged) return;
		mDragged = false;
		if (onDragFinished != null) onDragFinished();
	}
}
