/*
 * Drives the chapter-selection page. Init creates one ItemChapterWidget per level page inside
 * itemGrid, hides them all, moves the scroll (itemGrid's parent) to GameSettings.IndexLevelPage
 * and shows only that page. Paging is a timed tween. StartUpdateLevelPageIndex reads the
 * already-updated IndexLevelPage, shows the target page and records the start and end positions.
 * Update then eases the scroll's x with OutCubic over TIME_PAGE_MOVE and, on arrival, hides every
 * page but the target. The other members pass calls on to the title bar, switches and main panel,
 * or expose flags for the controller.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 选关页.
/// </summary>
public class LevelView : AbstractView
{
    /// <summary>
    /// 翻页时长.
    /// </summary>
    private const float TIME_PAGE_MOVE = 0.2f;

    /// <summary>
    /// 章节页列表.
    /// </summary>
    private List<ItemChapterWidget> chapterList = new List<ItemChapterWidget>();

    private bool isChapterNewShow = false;
    private bool isMoveable = true;

    /// <summary>
    /// 翻页状态.
    /// </summary>
    private bool isPageMoving = false;
    /// <summary>
    /// Tween state shared by StartUpdateLevelPageIndex and Update: the page to land on, the time
    /// spent so far, and the scroll positions at both ends.
    /// </summary>
    private int pageTarget;
    private float elapsed;
    private Vector3 posScrollStart;
    private Vector3 posScrollEnd;

    /// <summary>
    /// 主要页.
    /// </summary>
    public GameObject panMain;
    /// <summary>
    /// 标题栏.
    /// </summary>
    public TitleBarInfoWidget titleBar;
    /// <summary>
    /// 章节页容器（其父级为滚动面板）.
    /// </summary>
    public GameObject itemGrid;
    /// <summary>
    /// 当前章节名称.
    /// </summary>
    public UILabel labelChapter;
    /// <summary>
    /// 开关数组.
    /// </summary>
    public SwitchWidget[] switchArray;
    /// <summary>
    /// 继续声音.
    /// </summary>
    public AudioClip soundContinue;

    /// <summary>
    /// 选车回调.
    /// </summary>
    public UIEventListener.VoidDelegate delShowCarSelect;

    /// <summary>
    /// 生成全部章节页，显示当前页.
    /// </summary>
    public void Init()
    {
        // Pages are numbered 0 to count-1 and each list index equals its page index, which
        // GetItemChapterWidget and GetItemLevelWidget rely on.
        for (int index = 0, count = LevelInfoModel.GetLevelPageCount(); index < count; index++)
        {
            ItemChapterWidget chapter = ItemChapterWidget.Create(this, itemGrid, index, delShowCarSelect);
            chapter.Hide();
            chapterList.Add(chapter);
        }

        // Page p sits at x = -PageWidth * p, so page 2 with a PageWidth of 960 puts the scroll at
        // -1920. IndexLevelPage must be below the page count or the list lookup throws.
        int page = GameSettings.IndexLevelPage;
        Transform scroll = itemGrid.transform.parent;
        scroll.localPosition = new Vector3(-PageWidth * page, scroll.localPosition.y, scroll.localPosition.z);
        chapterList[page].Show();
    }

    void Update()
    {
        if (isPageMoving)
        {
            Transform scroll = itemGrid.transform.parent;
            // Time.deltaTime adds up until it reaches TIME_PAGE_MOVE (0.2 s). Before that,
            // OutCubic maps the elapsed time to an x between start and end, and y and z are kept
            // from the start.
            elapsed += Time.deltaTime;
            if (elapsed < TIME_PAGE_MOVE)
            {
                float x = Easing.OutCubic(elapsed, posScrollStart.x, posScrollEnd.x - posScrollStart.x, TIME_PAGE_MOVE);
                scroll.localPosition = new Vector3(x, posScrollStart.y, posScrollStart.z);
            }
            else
            {
                // Lands exactly on the end position so no partial offset is left. The other pages
                // are hidden only now, so both pages stay visible while sliding.
                scroll.localPosition = posScrollEnd;
                isPageMoving = false;

                for (int index = 0; index < chapterList.Count; index++)
                {
                    if (index != pageTarget)
                    {
                        chapterList[index].Hide();
                    }
                }
            }
        }
    }

    /// <summary>
    /// 翻到当前关卡页.
    /// </summary>
    /// <param name="dir">方向（1：向右，-1：向左）.</param>
    /// <param name="distance">滑动距离.</param>
    public void StartUpdateLevelPageIndex(int dir, int distance)
    {
        // The target comes from GameSettings.IndexLevelPage, so callers must update it first.
        // Starting from the scroll's current position lets a new move begin even while one is
        // running.
        pageTarget = GameSettings.IndexLevelPage;
        chapterList[pageTarget].Show();

        posScrollStart = itemGrid.transform.parent.localPosition;
        posScrollEnd = new Vector3(-PageWidth * pageTarget, posScrollStart.y, posScrollStart.z);
        elapsed = 0f;
        isPageMoving = true;
    }

    /// <summary>
    /// 更新页码提示.
    /// </summary>
    public void UpdateIndexTip()
    {
        labelChapter.text = LevelInfoModel.GetChapterName(GameSettings.IndexLevelPage);
    }

    /// <summary>
    /// 章节解锁后刷新其页面.
    /// </summary>
    /// <param name="chapterId">Chapter identifier.</param>
    public void UnlockChapter(int chapterId)
    {
        foreach (ItemChapterWidget chapter in chapterList)
        {
            // Pages with a null ChapterInfo are skipped. Every page that matches chapterId is
            // unlocked, not only the first.
            if (null != chapter.ChapterInfo && chapter.ChapterInfo.Id == chapterId)
            {
                chapter.Unlock();
            }
        }
    }

    public ItemChapterWidget GetItemChapterWidget(int index)
    {
        return chapterList[index];
    }

    public ItemLevelWidget GetItemLevelWidget(int page, int index)
    {
        // page picks the chapter and index picks the level within its ItemLevelList; an
        // out-of-range value in either throws.
        return chapterList[page].ItemLevelList[index];
    }

    /// <summary>
    /// 设置合作者.
    /// </summary>
    public void SetNeededController(LevelController controller, CommonController commonController)
    {
        titleBar.SetNeededController(controller, commonController);
    }

    /// <summary>
    /// 更新主角信息.
    /// </summary>
    public void UpdateHeroInfo()
    {
        titleBar.UpdateHeroInfo(null);
    }

    public void MoveOut()
    {
        foreach (SwitchWidget temp in this.switchArray)
        {
            temp.Out();
        }
    }

    public void ShowPanMain()
    {
        panMain.SetActive(true);
    }

    public void HidePanMain()
    {
        panMain.SetActive(false);
    }

    /// <summary>
    /// 新章节提示是否显示.
    /// </summary>
    public bool IsChapterNewShow
    {
        get { return isChapterNewShow; }
        set { isChapterNewShow = value; }
    }

    /// <summary>
    /// 是否可以滑动翻页.
    /// </summary>
    public bool IsMoveable
    {
        get { return isMoveable; }
        set { isMoveable = value; }
    }

    private float PageWidth
    {
        // Page width in scroll units: the design width scaled by the width ratio, the same step
        // Init and StartUpdateLevelPageIndex use for offsets.
        get { return Constant.designWidth * Constant.ratioWidth; }
    }
}
