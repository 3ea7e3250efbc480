/*
 * Defines ChapterInfo, which holds a chapter's id, XingXing count, purchase id and lock state, and
 * ItemChapterWidget, one page of the level scroller. Create places each page one scaled design
 * width apart and records the scroll view, and Show builds the level tiles lazily by calling Init
 * once. Each frame, Update checks whether the page sits within 500 units of the scroll centre. If
 * so, it marks the page as current and, on first arrival, refreshes the index dots and flashes new
 * levels. A locked chapter shows a lock panel whose click starts a purchase through BuyInfoModel.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChapterInfo
{
    private int id;
    private int XingXing;
    private int buyId;
    private bool locked;

    public ChapterInfo(int id, int? XingXing, int? buyId)
    {
        this.id = id;
        // Missing values become -1.
        this.XingXing = XingXing.HasValue ? XingXing.Value : -1;
        this.buyId = buyId.HasValue ? buyId.Value : -1;
        // The lock state is read from GameSettings once, at construction. Later changes go through
        // the Locked setter.
        this.locked = GameSettings.GetChapterLocked(this);
    }

    public bool Locked
    { 
        get
        {
            return locked;
        }
        set
        {
            locked = value;
        }
    }

    public int Id
    {
        get
        {
            return id;
        }
        set
        {
            id = value;
        }
    }

    public int XingXingCount
    {
        get
        {
            return XingXing;
        }
        set
        {
            XingXing = value;
        }
    }

    public int BuyId
    {
        get
        {
            return buyId;
        }
        set
        {
            buyId = value;
        }
    }
}

public class ItemChapterWidget : AbstractWidget
{
    private GameObject viewScroll;
    private LevelView view;
    private bool isStable = true;

    private int index;
    private List<ItemLevelWidget> itemLevelList = new List<ItemLevelWidget>();

    /// <summary>
    /// Holds the tiles of even-numbered pages 2 to 18 only, and Unlock walks this list.
    /// </summary>
    private List<ItemLevelWidget> itemLevelList1 = new List<ItemLevelWidget>();
    private UIEventListener.VoidDelegate delShowCarSelect;

    /// <summary>
    /// Guards Show so each page builds its tiles once.
    /// </summary>
    private bool isInit = false;
    private ChapterInfo chapterInfo;
    private ChapterInfo chapterInfo1;

    public GameObject panLock;
    public GameObject mask;
    public UILabel labelTitle;
    public UILabel labelDesc;
    public IconButtonWidget btnBuyChapter;
    public ImageButtonWidget btnLockChapter;

    public override void Start()
    {
        base.Start();
    }

    public void Init()
    {
        List<LevelInfo> levelInfoList = LevelInfoModel.GetLevelPageList(index);
        int count = levelInfoList.Count;
        // Loops over the full chapter capacity but creates tiles only for the levels that exist,
        // so extra slots stay empty.
        for (int iter = 0; iter < LevelInfoModel.CHAPTER_CAPACITY; iter++)
        {
            LevelInfo levelInfo = null;
            if (iter < count)
            {
                levelInfo = levelInfoList[iter];
                ItemLevelWidget levelWidget = ItemLevelWidget.Create(gameObject, iter, levelInfo, delShowCarSelect);
                itemLevelList.Add(levelWidget);
                if (index == 2 || index == 4 || index == 6 || index == 8 || index == 10 || index == 12 || index == 14 || index == 16 || index == 18)
                {
                    itemLevelList1.Add(levelWidget);
                }
            }
        }

        // Requires at least two levels on the page. The lock state comes from the first level's
        // ChapterInfo.
        chapterInfo = levelInfoList[0].ChapterInfo;
        chapterInfo1 = levelInfoList[1].ChapterInfo;
		if(chapterInfo.Locked)
		{
            // The lock panel's collider and mask are stretched horizontally by
            // Constant.ratioChanged. For example, a 1000-wide mask with a ratio of 1.2 becomes
            // 1200.
            panLock.GetComponent<BoxCollider>().size = Vector3.Scale(panLock.GetComponent<BoxCollider>().size, new Vector3(Constant.ratioChanged, 1, 1));
            mask.GetComponent<UIWidget>().width = Mathf.RoundToInt(mask.GetComponent<UIWidget>().width * Constant.ratioChanged);

            this.labelTitle.text = i18n.GetString(85);
            this.labelDesc.text = string.Format(i18n.GetString(86), chapterInfo.XingXingCount);
            this.btnBuyChapter.ShowCurrencyContent(chapterInfo.BuyId);

            UIEventListener.Get(panLock).onClick = UnlockChapter;
        }
        else
        {
            // DestroyImmediate removes the panel within the same frame.
            Object.DestroyImmediate(panLock);
        }

        isInit = true;
    }
    
    private void UnlockChapter(GameObject button)
    {
        // Buys with the chapter's BuyId in its listed currency, passing the LevelController and
        // UnlockChapterSuccess as the success callback.
        BuyInfoModel.Buy(chapterInfo.BuyId, BuyInfoModel.GetInfo(chapterInfo.BuyId).Currency.ToString(), view.gameObject.GetComponent<LevelController>(), UnlockChapterSuccess, null);
    }

    private void UnlockChapterSuccess(GameObject button)
    {
        // After a purchase the title bar is refreshed before the level settings and the view are
        // updated for this chapter id.
        TitleBarInfoWidget.UpdateDataAfterGetReward();

        LevelInfo[] levels = LevelInfoModel.GetChapterArray(chapterInfo.Id);
        foreach (LevelInfo info in levels)
        {
            GameSettings.UnlockLevel(levels[0]);         
        }

        view.UnlockChapter(chapterInfo.Id);
    }

    public void Unlock()
    {
        Object.DestroyImmediate(panLock);
        foreach (ItemLevelWidget temp in itemLevelList1)
        {
            itemLevelList1[0].Unlock();
        }
    }

    private int count = 0;
    private void Update()
    {
        // The scroll view's negated x is its centre in page space. A page within 500 units either
        // side counts as centred: a scroll x of -2000 makes 1500 to 2500 the window.
        float middleX = -viewScroll.transform.localPosition.x;
        float minX = middleX - 500;
        float maxX = middleX + 500;
        float posX = transform.localPosition.x;

        if (posX >= minX && posX <= maxX)
        {
            GameSettings.IndexLevelPage = index;
            // count makes the centred actions one-shot. They run on the first centred frame and
            // run again only after the page has left the window and returned.
            if (0 == count)
            {
                view.UpdateIndexTip();

                // New-level flashes wait while a new-chapter prompt is pending or showing.
                if (string.IsNullOrEmpty(GameSettings.ChapterNew) && !view.IsChapterNewShow)
                {
                    HighlightLevel();
                }
                count += 1;   
            }

            isStable = true;
        }
        else
        {
            isStable = false;
            count = 0;
        }
    }

    public void HighlightLevel()
    {
        foreach(ItemLevelWidget temp in itemLevelList)
        {
            temp.HighLight();
        }
    }

    public void OnFinished()
    {
        GameSettings.IndexLevelPage = index;
        view.UpdateIndexTip();
    }
  
    public void OnDragFinished()
    {
        isStable = false;
        // When a drag ends, the grid snaps to the nearest page through NGUI's UICenterOnChild.
        view.itemGrid.GetComponent<UICenterOnChild>().Recenter();
    }

    public override void Show()
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        if (!isInit)
        {
            Init();
        }
    }

    public void Init(GameObject viewScroll, LevelView view, int index, UIEventListener.VoidDelegate delShowCarSelect)
    {
        this.viewScroll = viewScroll;
        this.view = view;
        this.index = index;
        this.delShowCarSelect = delShowCarSelect;
    }

    public static ItemChapterWidget Create(LevelView view, GameObject parent, int index, UIEventListener.VoidDelegate delShowCarSelect)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/View/ItemChapter"));
        go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(Constant.designWidth * index * Constant.ratioWidth, 0f, 0f);
        go.transform.localScale = parent.transform.localScale;
        go.transform.localEulerAngles = parent.transform.localEulerAngles;
        // The parent's parent is taken as the scroll view that Update measures against.
        go.GetComponent<ItemChapterWidget>().Init(parent.transform.parent.gameObject, view, index, delShowCarSelect);
        return go.GetComponent<ItemChapterWidget>();
    }

    public List<ItemLevelWidget> ItemLevelList
    {
        get
        {
            return itemLevelList;
        }
    }

    public ChapterInfo ChapterInfo
    {
        get
        {
            return chapterInfo;
        }
    }
}
