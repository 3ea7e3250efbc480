// Stand-in for NGUI's UITexture: keeps its texture and material; nothing is drawn.
using UnityEngine;

public class UITexture : UIBasicSprite
{
	public Texture mainTexture;
	public Material material;
}
