// Stand-in for NGUI's UISprite: keeps its atlas and sprite name; nothing is drawn.
using UnityEngine;

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName = "";
}
