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

	public Type type = Type.Simple;

	[SerializeField] protected float mFillAmount = 1f;

	// 0..1, clamped as in NGUI.
	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}
}
