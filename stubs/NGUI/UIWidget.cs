// Stand-in for NGUI's UIWidget: keeps depth, colour, alpha, size and pivot; nothing is drawn.
using UnityEngine;

public class UIWidget : UIRect
{
	public enum Pivot
	{
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight,
	}

	public Color color = Color.white;
	public Pivot pivot = Pivot.Center;
	public int depth = 0;
	public int width = 100;
	public int height = 100;

	UIDrawCall mDrawCall;

	// The widget's alpha is its colour's alpha, unclamped, as in NGUI.
	public override float alpha
	{
		get { return color.a; }
		set { Color c = color; c.a = value; color = c; }
	}

	// The draw call holding this widget while it is shown; null while it is hidden.
	// Its render queue follows the widget's depth above the panels' starting queue.
	public UIDrawCall drawCall
	{
		get
		{
			if (!enabled || !gameObject.activeInHierarchy) return null;
			if (mDrawCall == null) mDrawCall = new UIDrawCall();
			mDrawCall.renderQueue = UIDrawCall.StartingRenderQueue + Mathf.Max(0, depth);
			return mDrawCall;
		}
	}
}
