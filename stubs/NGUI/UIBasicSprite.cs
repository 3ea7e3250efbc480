// Stand-in for NGUI's UIBasicSprite: the sprite type and fill amount shared by UISprite and UITexture.
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
	public enum Type
	{
		Simple,
		Sliced,
		Tiled,
		Filled,
		Advanced,
	}

	public enum FillDirection
	{
		Horizontal,
		Vertical,
		Radial90,
		Radial180,
		Radial360,
	}

	public Type type = Type.Simple;
	public FillDirection fillDirection = FillDirection.Radial360;

	[SerializeField] protected float mFillAmount = 1f;

	// 0..1, clamped as in NGUI.
	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}
}
