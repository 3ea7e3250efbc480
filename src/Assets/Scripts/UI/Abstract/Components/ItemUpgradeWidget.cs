/*
 * Shows one upgradeable stat: its labels, an upgrade button and a row of level segments.
 * ResetLayout destroys and rebuilds the segment sprites, plus optional marker sprites, under
 * parentProgress. UpdateValue then fills segments 0 through level with the foreground sprite and
 * sets the button to either a price or a max-level label. ResetLayout has to run before
 * UpdateValue, because UpdateValue indexes into the segment lists.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemUpgradeWidget : AbstractWidget
{
	public UIAtlas atlas;
	public string imgBackground;
	public string imgForeground;

	public UILabel labelItem;
	public UILabel labelDesc;
	public UILabel labelValueCurrent;
	public GameObject imgArrow;
	public UILabel labelValueNext;
	public GameObject parentProgress;
	public IconButtonWidget btnUpgrade;

	private List<UISprite> itemList = new List<UISprite>();
	private List<UISprite> itemExtraList = new List<UISprite>();
	private int fullLevel;
	private int space;
	private int widthTotal;
	private int widthItem;

	void Awake()
	{
		AdaptView();
	}

	public override void Start()
    {
    }

	public void Init(string item, string desc, UIEventListener.VoidDelegate del)
	{
		labelItem.text = item;
		labelDesc.text = desc;
		btnUpgrade.SetDelegate(del);
	}

	public void ResetLayout(int fullLevel, int space, int widthTotal)
	{
		ResetLayout(fullLevel, space, widthTotal, null);
	}

	public void ResetLayout(int fullLevel, int space, int widthTotal, string extraImg)
	{
		this.fullLevel = fullLevel;
		this.space = space;
		this.widthTotal = widthTotal;
		// Integer division shares the width left after the gaps. For example, widthTotal 300,
		// space 10 and fullLevel 5 give (300-40)/5 = 52. fullLevel must be positive.
		widthItem = (widthTotal - space * (fullLevel - 1)) / fullLevel;

		foreach (UISprite item in itemList)
		{
			UnityEngine.Object.Destroy(item.gameObject);
		}

		foreach (UISprite item in itemExtraList)
		{
			UnityEngine.Object.Destroy(item.gameObject);
		}

		itemList = new List<UISprite>();
		itemExtraList = new List<UISprite>();

		for (int i = 0; i < fullLevel; i++)
		{
			UISprite temp = NGUITools.AddSprite(parentProgress, atlas, imgBackground);
			temp.type = UISprite.Type.Sliced;
			temp.pivot = UIWidget.Pivot.Left;
			// Each segment is 20 wider than widthItem and stepped by widthItem+space+20, so the
			// visible gap stays equal to space.
			temp.transform.localPosition = new Vector3(i * (widthItem + this.space + 20), 0, 0);
			temp.depth = 15;
			temp.width = widthItem + 20;
			temp.height = atlas.GetSprite(imgBackground).height;
			 
			itemList.Add(temp);

			if (!string.IsNullOrEmpty(extraImg))
			{
				UISprite tempExtra = NGUITools.AddSprite(parentProgress, atlas, extraImg);
				tempExtra.type = UISprite.Type.Simple;
				tempExtra.pivot = UIWidget.Pivot.Center;
				tempExtra.transform.localPosition = temp.transform.localPosition + new Vector3(widthItem / 2, 2, 0);
				tempExtra.depth = 16;
				// Markers start half transparent; UpdateValue raises a marker to full alpha once
				// its level is reached.
				tempExtra.color = new Color(0f, 1f, 1f, 0.5f);
				tempExtra.width = 30;
				tempExtra.height = 30;
				itemExtraList.Add(tempExtra);
			}			
		}
	}

	public void UpdateValue(int level, string valCurrent, string valNext, int buyId)
	{
		labelValueCurrent.text = valCurrent;
		// A negative buyId means the stat is at its maximum. The next-value arrow and label are
		// removed, and the button shows the max text.
		if (buyId >= 0)
		{
			labelValueNext.text = valNext;
			btnUpgrade.ShowCurrencyContent(buyId);
		}
		else
		{
			UnityEngine.Object.Destroy(imgArrow);
			UnityEngine.Object.Destroy(labelValueNext);
			btnUpgrade.ShowLabelContent(i18n.GetString(StringData.STR_UPGRADE_MAX));
			btnUpgrade.Disabled(false);
		}
		// level is zero-based, so level 2 fills three segments. level must stay below fullLevel.
		for (int i = 0; i < level + 1; i++)
		{
			itemList[i].spriteName = imgForeground;
			if (null != itemExtraList && itemExtraList.Count > 0)
			{
				itemExtraList[i].alpha = 1f;
			}
		}
	}
}
