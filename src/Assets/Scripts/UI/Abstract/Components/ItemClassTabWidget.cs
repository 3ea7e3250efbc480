/*
 * A class tab shows a class icon and a row of dot sprites, one per sub item. OnChange resets every
 * dot to the second sprite. While the toggle is on, it then either highlights a pending item dot
 * or records the class in GameSettings and runs the callback given to Init. Init must run before
 * OnChange, since it builds the dot list and stores the class index and callback.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemClassTabWidget : AbstractWidget
{
	private const float ALPHA_ITEM_INDEX = 0.3f;
	private const string IMG_CLASS_BACK = "Motor_Car_JI";
	private const string IMG_CLASS_FORE = "ico_Motor_Got_";
	private const string IMG_CLASS_INDEX2 = "img_Motor_Got_2";
	private const string IMG_CLASS_INDEX1 = "img_Motor_Got_1";

	public UIAtlas atlas;
	public UIToggle toggle;
	public UISprite imgBackground;
	public UISprite imgCheckmark;
	public GameObject parentIndex;
	public string imgDot;

	private List<UISprite> indexList;
	private int indexClass;
	/// <summary>
	/// -1 means no item is pending. OnChange consumes a pending index and resets it to -1.
	/// </summary>
	private int indexItem = -1;

	private Constant.VoidVoidDelegate delAfterChange;
	/// <summary>
	/// The first OnChange skips writing GameSettings; every later one with no pending item writes
	/// it.
	/// </summary>
	private bool isFirst = true;

	public override void Start()
	{
		base.Start();
	}

	public void Selected()
	{
		toggle.value = true;
	}

	/// <summary>
	/// When the toggle is already on, OnChange is called directly so the pending item is applied.
	/// </summary>
	public void Selected(int indexItem)
	{
		this.indexItem = indexItem;
		if (toggle.value)
		{
			OnChange();
		}
		toggle.value = true;
	}

	public void OnChange()
    {
		foreach (UISprite item in indexList)
		{
			item.spriteName = IMG_CLASS_INDEX2;
		}
		if (toggle.value)
		{
			if (indexItem >= 0)
			{
				indexList[indexItem].spriteName = IMG_CLASS_INDEX1;
				indexItem = -1;
			}
			else
			{
				if (!isFirst)
				{
					GameSettings.IndexCarClass = indexClass;
					GameSettings.IndexCarItem = 0;
				}
				
				// The first dot is forced fully opaque before the callback runs.
				indexList[0].alpha = 1f;
				delAfterChange();
			}
		}
		isFirst = false;
    }

	public ItemClassTabWidget Init(Constant.VoidVoidDelegate delAfterChange, int index, int countChild)
	{
		this.delAfterChange = delAfterChange;
		indexClass = index;
		string s = GameData.CLASS_SEQ[index];

		imgBackground.spriteName = IMG_CLASS_BACK;
		imgCheckmark.spriteName = IMG_CLASS_FORE + s;

		indexList = new List<UISprite>();
		int width = atlas.GetSprite(imgDot).width;
		int height = atlas.GetSprite(imgDot).height;

		float center = (countChild - 1) / 2f;
		for (int i = 0; i < countChild; i++)
		{
			UISprite temp = NGUITools.AddSprite(parentIndex, atlas, imgDot);
			if (index < 3)
			{
				// Dots start at (index+1)*60 and step by 30. Index 0, dot 2 gives 120. From index
				// 3 on there is an extra 30, so index 3, dot 0 gives 270.
				temp.transform.localPosition = new Vector3((index + 1) * 60 + i * 30, 60f, 0f);
			}
			else
			{
				temp.transform.localPosition = new Vector3((index + 1) * 60 + i * 30 + 30, 60f, 0f);
			}
			temp.depth = 15;
			temp.height = height;
			temp.width = width;

			indexList.Add(temp);
		}
		return this;
	}

	public static ItemClassTabWidget Create(GameObject parent, Constant.VoidVoidDelegate delAfterChange, int index, int count, int countChild)
	{
		GameObject obj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/View/ItemClassTab"));
		obj.transform.parent = parent.transform;

		float center = (count - 1) / 2f;
		// Every tab gets the same local position, and its scale is double the parent's.
		obj.transform.localPosition = new Vector3(-160, -26, 0);
		obj.transform.localScale = 2f * parent.transform.localScale;
		obj.transform.localEulerAngles = parent.transform.localEulerAngles;

		return obj.GetComponent<ItemClassTabWidget>().Init(delAfterChange, index, countChild);
	}

	public override void Disabled()
	{
		// Only the collider is switched off; the base Disabled is not called.
		GetComponent<BoxCollider>().enabled = false;
	}
}
