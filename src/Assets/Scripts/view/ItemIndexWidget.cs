/*
 * Page indicator dots. Init adds countTotal dot sprites from the atlas at half the sprite size,
 * spaces them by gap with Utils.GetPositionOfList and dims them to 0.3 alpha. SetIndex then
 * brightens one dot, so Init must run first.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemIndexWidget : AbstractWidget
{
    List<UISprite> indexList;

    const float ALPHA_ITEM_INDEX = 0.3f;

    public UIAtlas atlas;
    public string imgDot;

    void Awake()
    {
        AdaptView();
    }
 
    public override void Start()
    {
    }

    public void Init(int countTotal, int gap, int depth)
    {
        indexList = new List<UISprite>();

        // The atlas sprite's pixel size is read once and halved for every dot.
        int widthSprite = atlas.GetSprite(imgDot).width;
        int heightSprite = atlas.GetSprite(imgDot).height;

        for (int iter = 0; iter < countTotal; iter++)
        {
			UISprite item = NGUITools.AddSprite(gameObject, atlas, imgDot);

            item.transform.localPosition = new Vector3(Utils.GetPositionOfList(iter, countTotal, gap), 0, 0);
            item.depth = depth;
            item.height = heightSprite / 2;
            item.width = widthSprite / 2;
            item.alpha = ALPHA_ITEM_INDEX;
            indexList.Add(item);
        }
    }
    
    public void SetIndex(int index)
    {
        // Every dot is dimmed first so that only the chosen one ends up bright.
        foreach(UISprite item in indexList)
        {
            item.alpha = ALPHA_ITEM_INDEX;
        }

        // Out-of-range indices are clamped: -1 lights the first dot, and 7 with 5 dots lights the
        // last.
        if(index < 0)
        {
            index = 0;
        }

        if(index >= indexList.Count)
        {
            index = indexList.Count - 1;
        }

        indexList[index].alpha = 1;
    }
}
