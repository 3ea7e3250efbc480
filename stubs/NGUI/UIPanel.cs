// Stand-in for NGUI's UIPanel: keeps depth, alpha and its clip region (NGUI 2's clipRange: centre x, y and size z, w).
using UnityEngine;

public class UIPanel : UIRect
{
	public int depth = 0;
	public Vector4 clipRange = Vector4.zero;

	[SerializeField] float mAlpha = 1f;

	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}
}
