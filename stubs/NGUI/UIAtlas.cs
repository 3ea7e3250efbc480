// Stand-in for NGUI's UIAtlas: a list of named sprites with their sizes.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public List<UISpriteData> spriteList = new List<UISpriteData>();

	// The sprite of that name, or null when the atlas has none.
	public UISpriteData GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name)) return null;
		for (int i = 0; i < spriteList.Count; ++i)
		{
			UISpriteData sp = spriteList[i];
			if (sp != null && sp.name == name) return sp;
		}
		return null;
	}
}
