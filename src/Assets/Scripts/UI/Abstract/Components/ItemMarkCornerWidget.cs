using UnityEngine;

public class ItemMarkCornerWidget : AbstractWidget
{
	private const string IMG_BG_GRAY = "bg_amount_gray";
	private const string IMG_BG = "bg_amount";

	public UISprite background;
	public UILabel label;

	void Awake()
	{
		AdaptView();
	}

	public override void Start()
    {
    }

	/// <summary>
	/// Zero or negative values use the grey background, but the number is still shown.
	/// </summary>
	public void SetValue(int val)
	{
		if (val <= 0)
		{
			background.spriteName = IMG_BG_GRAY;
		}
		else
		{
			background.spriteName = IMG_BG;
		}
		// The background grows by however much the label width changes. If the label goes from 12
		// to 24 wide, the background gains 12.
		int widthPre = label.width;
		label.text = val.ToString();
		int widthDelta = label.width - widthPre;
		background.width += widthDelta;
	}

	/// <summary>
	/// Loads the corner-mark prefab under the parent at the given local position, with unit scale
	/// and no rotation.
	/// </summary>
	public static ItemMarkCornerWidget Create(GameObject parent, Vector3 pos)
	{
		GameObject obj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Component/ItemMarkCorner"));
		obj.transform.parent = parent.transform;
		obj.transform.localPosition = pos;
		obj.transform.localScale = new Vector3(1f, 1f, 1f);
		obj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);

		return obj.GetComponent<ItemMarkCornerWidget>(); ;
	}
}
