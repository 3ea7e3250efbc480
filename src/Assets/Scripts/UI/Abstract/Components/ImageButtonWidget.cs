/*
 * The base button owns the background sprite and switches the NGUI UIButton and UIButtonScale
 * components on and off. It tints the background grey or white as the button is disabled or
 * enabled. The parameterless Disabled and Enabled overloads forward with changeColor set to true.
 */
using UnityEngine;

public class ImageButtonWidget : AbstractWidget
{
	public UISprite imgBG;

	void Awake()
	{
		AdaptView();
	}

	public override void Start()
    {
    }

	/// <summary>
	/// The same colour goes to the sprite and to both UIButton states. UIButton is then left
	/// disabled until Enabled runs again.
	/// </summary>
	public void SetBGColor(Color c)
	{
		imgBG.color = c;
		GetComponent<UIButton>().defaultColor = c;
		GetComponent<UIButton>().disabledColor = c;
		GetComponent<UIButton>().enabled = false;
	}

	public GameObject GetObjBG()
	{
		return imgBG.gameObject;
	}

	public override void Disabled()
	{
		Disabled(true);
	}

	public virtual void Disabled(bool changeColor)
	{
		base.Disabled();

		if (changeColor)
		{
			// About 128/255 on each channel, a mid grey.
			imgBG.color = new Color(0.5019608f, 0.5019608f, 0.5019608f);
		}
		else
		{
			// Without the grey tint, the sprite and both button colours are reset to white.
			imgBG.color = new Color(1f, 1f, 1f);
			GetComponent<UIButton>().defaultColor = new Color(1f, 1f, 1f);
			GetComponent<UIButton>().disabledColor = new Color(1f, 1f, 1f);
		}
		
		GetComponent<UIButton>().enabled = false;
		GetComponent<UIButtonScale>().enabled = false;
	}

	public override void Enabled()
	{
		Enabled(true);
	}

	public virtual void Enabled(bool changeColor)
	{
		base.Enabled();
		if (changeColor)
		{
			imgBG.color = new Color(1f, 1f, 1f);
		}
		GetComponent<UIButton>().enabled = true;
		GetComponent<UIButtonScale>().enabled = true;
	}

	public virtual void AdjustDepth(int minDepth)
	{
		// The offset is added each call, so calling twice with 10 raises the depth by 20.
		imgBG.depth += minDepth;
	}
}
