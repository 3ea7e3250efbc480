/*
 * A button that adds an icon sprite, a main label, a sub label and an optional numeric corner mark
 * to the background-sprite button it extends. It has two layouts. The currency layout shows the
 * coin sprite and a left-pivoted amount, shifted left when the background is the second small
 * sprite. The text layout removes the icon and centres the label. The corner mark is built on the
 * first SetMarkValue call and reused until RemoveMark drops it.
 */
using UnityEngine;

public class IconButtonWidget : ImageButtonWidget
{
	private static string IMG_COIN = GameData.ItemImgEnum.item_coin.ToString();
	private static string IMG_DIAMOND = GameData.ItemImgEnum.item_diamond.ToString();
	private static string IMG_RMB = GameData.ItemImgEnum.item_rmb.ToString();
	private const string IMG_BG_0 = "btn_small_color";
	private const string IMG_BG_1 = "btn_small2_color";

	private ItemMarkCornerWidget markLabel;
	public UISprite icon;
	public UILabel label;
	public UILabel labelSub;

	void Awake()
	{
		AdaptView();
	}

	public override void Start()
	{
	}

	public void SetLabel(string txt)
	{
		label.text = txt;
	}
	public void SetLabel(int labelId)
	{
		SetLabel(i18n.GetString(labelId));
	}
	public void SetLabelSub(string txt)
	{
		labelSub.text = txt;
	}
	public void SetLabelSub(int labelId)
	{
		SetLabelSub(i18n.GetString(labelId));
	}

	public void ShowCurrencyContent(int buyId)
	{
		BuyInfo buyInfo = BuyInfoModel.GetInfo(buyId);
		ShowCurrencyContent(buyInfo);
	}

	/// <summary>
	/// A null info leaves the icon and label exactly as they were.
	/// </summary>
	public void ShowCurrencyContent(BuyInfo info)
	{
		if (info != null)
		{
			icon.gameObject.SetActive(true);
			icon.spriteName = IMG_COIN;
			label.pivot = UIWidget.Pivot.Left;
			label.text = info.Currency.ToString(); ;

			// imgBG comes from ImageButtonWidget. Only the second background sprite gets the fixed
			// x offsets (-35 for the icon, -23 for the label), and y and z are kept.
			if (imgBG.spriteName.Equals(IMG_BG_1))
			{
				icon.transform.localPosition = new Vector3(-35f, icon.transform.localPosition.y, icon.transform.localPosition.z);
				label.transform.localPosition = new Vector3(-23f, label.transform.localPosition.y, label.transform.localPosition.z);
			}
		}
	}

	public void ShowLabelContent(string txt)
	{
		// This destroys the UISprite component, not its GameObject, so ShowCurrencyContent must
		// not be called on this widget afterwards.
		UnityEngine.Object.Destroy(icon);

		label.pivot = UIWidget.Pivot.Center;
		label.transform.localPosition = new Vector3(-10f, 10f, 0f);
		label.text = txt;
	}

	public void SetMarkValue(int val)
	{
		if (null == markLabel)
		{
			// The mark sits at the background's top-left corner using integer halves: a 100×40
			// background gives (-50, 15).
			markLabel = ItemMarkCornerWidget.Create(gameObject, new Vector3(-imgBG.width / 2, imgBG.height / 2 - 5));
		}
		// Zero or negative values hide the mark rather than showing it grey.
		if (val > 0)
		{
			markLabel.Show();
			markLabel.SetValue(val);
		}
		else
		{
			markLabel.Hide();
		}
	}

	public void RemoveMark()
	{
		if (null != markLabel)
		{
			markLabel.Remove();
			// Clearing the field makes the next SetMarkValue create a fresh mark.
			markLabel = null;
		}
	}
}
