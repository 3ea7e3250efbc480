/*
 * Shows a rating by destroying every star in the list from index count onward.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ItemStarListWidget : AbstractWidget
{
	public List<GameObject> starList;

	void Awake()
	{
		AdaptView();
	}

	public override void Start()
	{
		Debug.Log(starList.Count + "startlist");
	}

	public void SetStarCount(int count)
	{
		// Destroyed entries stay in the list, so a later call with a higher count does not bring
		// stars back. A count at or above the list size destroys nothing.
		for (int i = count; i < starList.Count; i++)
		{
			UnityEngine.Object.Destroy(starList[i]);
		}
	}
}
