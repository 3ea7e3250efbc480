/*
 * Builds a row of class tabs, one per index, and forwards selection calls to the tab at a class
 * index. CreateTabList must run before SelectTab, InitTab or Disabled, because they all index the
 * list it fills.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemClassTabListWidget : AbstractWidget
{
	private List<ItemClassTabWidget> list;

	void Awake()
	{
		AdaptView();
	}

	public override void Start()
    {
    }

	public void CreateTabList(int count, Constant.VoidVoidDelegate del)
	{
		// Each call replaces the list. Earlier tabs are not removed from the scene.
		list = new List<ItemClassTabWidget>();
		for (int i = 0; i < count; i++)
		{
			ItemClassTabWidget tab = ItemClassTabWidget.Create(gameObject, del, i, count, MotorInfoModel.GetClassSubCount(i));
			list.Add(tab);
		}
	}

	public void SelectTab(int indexClass, int indexItem)
	{
		list[indexClass].Selected(indexItem);
	}

	public void InitTab(int indexClass)
	{
		list[indexClass].Selected();
	}

	public override void Disabled()
	{
		foreach (ItemClassTabWidget item in list)
		{
			item.Disabled();
		}

		BoxCollider bc = gameObject.AddComponent<BoxCollider>();
		bc.isTrigger = true;
		// One trigger box spans the whole row of 40-wide tabs with 8-unit gaps: 3 tabs give 40*3 +
		// 8*2 = 136.
		bc.size = new Vector3(40f * list.Count + 8f * (list.Count - 1), 40f, 0f);

		// The click sound is copied from the first tab, so at least one tab must exist.
		gameObject.AddComponent<UIPlaySound>().audioClip = list[0].GetComponent<UIPlaySound>().audioClip;
	}
}
