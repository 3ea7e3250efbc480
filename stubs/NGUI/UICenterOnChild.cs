// Stand-in for NGUI's UICenterOnChild (as this game had it): scrolls its scroll view at once so that one child of this grid sits at the centre of the panel's clip region.
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnFinished();

	public OnFinished onFinished;

	UIScrollView mScrollView;
	Transform mClosest;
	bool mRequested = false;

	// The child centred last. The game sets it to the page it wants, then calls Recenter.
	public Transform closestObj
	{
		get { return mClosest; }
		set
		{
			mClosest = value;
			mRequested = value != null;
		}
	}

	void OnEnable()
	{
		Recenter();
	}

	void OnDragFinished()
	{
		if (enabled) Recenter();
	}

	// Centres on the child asked for through closestObj, or else on the active child nearest the panel's centre.
	public void Recenter()
	{
		if (mScrollView == null)
		{
			mScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
			if (mScrollView != null) mScrollView.onDragFinished = OnDragFinished;
		}

		Transform target = null;
		if (mRequested && mClosest != null && mClosest.parent == transform) target = mClosest;
		else
		{
			UIPanel panel = FindPanel();
			Vector3 centre = panel != null ? PanelCentre(panel) : transform.position;
			float min = float.MaxValue;
			for (int i = 0; i < transform.childCount; ++i)
			{
				Transform t = transform.GetChild(i);
				if (!t.gameObject.activeSelf) continue;
				float sqrDist = Vector3.SqrMagnitude(t.position - centre);
				if (sqrDist < min)
				{
					min = sqrDist;
					target = t;
				}
			}
		}
		CenterOn(target);
	}

	// Moves the scroll view (or the panel) so that the target is at the centre of the clip region.
	public void CenterOn(Transform target)
	{
		mRequested = false;
		if (target == null) return;
		mClosest = target;

		UIPanel panel = FindPanel();
		if (panel != null)
		{
			Transform panelTrans = panel.cachedTransform;
			Vector3 offset = panelTrans.InverseTransformPoint(target.position) - panelTrans.InverseTransformPoint(PanelCentre(panel));
			if (mScrollView != null)
			{
				if (!mScrollView.canMoveHorizontally) offset.x = 0f;
				if (!mScrollView.canMoveVertically) offset.y = 0f;
			}
			offset.z = 0f;

			if (mScrollView != null && mScrollView.transform == panelTrans) mScrollView.MoveRelative(-offset);
			else
			{
				panelTrans.localPosition -= offset;
				Vector4 cr = panel.clipRange;
				cr.x += offset.x;
				cr.y += offset.y;
				panel.clipRange = cr;
			}
		}
		if (onFinished != null) onFinished();
	}

	UIPanel FindPanel()
	{
		if (mScrollView != null && mScrollView.panel != null) return mScrollView.panel;
		return NGUITools.FindInParents<UIPanel>(gameObject);
	}

	static Vector3 PanelCentre(UIPanel panel)
	{
		return panel.cachedTransform.TransformPoint(new Vector3(panel.clipRange.x, panel.clipRange.y, 0f));
	}
}
