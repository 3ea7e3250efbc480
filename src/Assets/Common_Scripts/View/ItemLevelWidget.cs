/*
 * Builds and drives one level tile in a chapter page. Create instantiates the prefab, places it by
 * index and calls Init, which stores the level data and fills the visuals through ShowInfo. A
 * click goes through ShowDetail, which opens the level detail screen after a short delay. Career
 * and zombie levels get different label layouts, locked levels keep their mask and lose the medal
 * panel, and a null level leaves an empty placeholder tile. The static showAfterWin flag lets one
 * Init call reopen the selected level's detail, and that call then clears the flag.
 */
using UnityEngine;

public class ItemLevelWidget : AbstractWidget
{
    private LevelInfo info;
    private int index;
    /// <summary>
    /// Passed to LevelDetailController.Create when this tile, or the after-win path in Init, opens
    /// the detail screen.
    /// </summary>
    private UIEventListener.VoidDelegate delShowCarSelect;

    private UITexture textureHighlight;

    /// <summary>
    /// Label tint for newly unlocked career levels. COLOR_SPECIAL is the translucent yellow band
    /// drawn behind zombie level labels.
    /// </summary>
    private static Color COLOR_NEW = new Color(0f, 1f, 1f);
    private static Color COLOR_SPECIAL = new Color(1f, 1f, 0f, 0.8f);

    /// <summary>
    /// Checked and cleared by Init, so the after-win detail screen opens only once.
    /// </summary>
    public static bool showAfterWin = false;

    public UISprite backgroundMain;
    public UISprite backgroundLabel;
    public UISprite backgroundMode;

    public UILabel labelSerialNum;

    public GameObject panMask;
    public ItemMedalListWidget panMedal;

    void Awake()
    {
        SetDelegate(ShowDetail);
    }
 
    public override void Start()
    {
    }

	private void ShowInfo(LevelInfo info)
	{
		if (null != info)
		{
			backgroundMain.spriteName = info.MapImg;
			// Belong holds the mode as a string, so it is compared with the enum's ToString text.
			if(info.Belong.Equals(LevelInfo.LevelModeEnum.career.ToString()))
			{
                labelSerialNum.text = info.SerialNum + " " + i18n.GetString(info.NameLevelId);
                // Sizes the label background to the text width plus 8 units on each side.
                backgroundLabel.width = labelSerialNum.width + 16;
                backgroundMode.spriteName = info.ModeInfo.ImgLevelBG;
			}
			else if(info.Belong.Equals(LevelInfo.LevelModeEnum.zombie.ToString()))
			{
                // Zombie tiles swap the corner label for a centered band as wide as the map image,
                // with black centered text, and drop the mode sprite.
                backgroundLabel.gameObject.SetActive(true);
                backgroundLabel.pivot = UIWidget.Pivot.Center;
                backgroundLabel.transform.localPosition = new Vector3(0, 0, 0);
                backgroundLabel.spriteName = "bg_pure";
                backgroundLabel.width = backgroundMain.width;
                backgroundLabel.color = COLOR_SPECIAL;

                labelSerialNum.color = new Color(0, 0, 0);
                labelSerialNum.pivot = UIWidget.Pivot.Center;
                labelSerialNum.transform.localPosition = new Vector3(0, -2, 0);

                Destroy(backgroundMode.gameObject);
			}
			
			// An unlocked level loses its lock mask and shows its medals. A locked level keeps the
			// mask and has its medal panel destroyed.
			if (!info.LockedLevel)
			{
				Unlock();
				panMedal.SetMedal(info.CountMedal);
			}
			else
			{
                Destroy(panMedal.gameObject);
			}
		}
		else
		{
            backgroundMain.alpha = 0;
			// GetComponentsInChildren puts the tile's own transform first, so starting at 2 keeps
			// the root and its first descendant and destroys the rest, leaving an invisible
			// placeholder.
			Transform[] transArray = gameObject.GetComponentsInChildren<Transform>();
			for(int index = 2; index < transArray.Length; index++)
			{
                Destroy(transArray[index].gameObject);
			}
		}
	}

    private void ShowDetail(GameObject button)
    {
        // Clicks on empty or locked tiles do nothing.
        if (null != info && !info.LockedLevel)
        {
            GameObject.FindGameObjectWithTag("UIRoot").GetComponent<LevelView>().HidePanMain();

            // Records which tile was opened, then opens the detail 0.1 s after HidePanMain is
            // called.
            GameSettings.IndexLevelItem = index;
            Invoke("ShowDetailInvoke", 0.1f);
        }
    }

    protected void ShowDetailInvoke()
    {
        LevelDetailController.Create(info, delShowCarSelect);
    }

    public void Unlock()
    {
        // Reads info, so Init must have run first. Career levels flagged new also get the cyan
        // label tint.
        Destroy(panMask);

        if (info.Belong.Equals(LevelInfo.LevelModeEnum.career.ToString()))
        {
            if (!info.LockedLevel && info.IsNew)
            {
                backgroundLabel.color = ItemLevelWidget.COLOR_NEW;
            }
        }
        else if(info.Belong.Equals(LevelInfo.LevelModeEnum.zombie.ToString()))
        {
            if (!info.LockedLevel)
            {
            }
        }
    }

    /// <summary>
    /// Acts only on a new, unlocked zombie level. It clears the level's new flag in settings so the
    /// flash happens once, then adds a 280x120 white texture at depth 12. That texture fades from
    /// alpha 1 to 0 over 0.5 s after a 0.1 s delay and is destroyed at 0.6 s.
    /// </summary>
    public void HighLight()
    {
        if (info.Belong.Equals(LevelInfo.LevelModeEnum.zombie.ToString()))
        {
            if (!info.LockedLevel && info.IsNew)
            {
                GameSettings.SetLevelNewUnlock(info, false);
                textureHighlight = NGUITools.AddWidget<UITexture>(this.gameObject);
                textureHighlight.depth = 12;
                textureHighlight.width = 280;
                textureHighlight.height = 120;
                textureHighlight.color = new Color(1f, 1f, 1f, 1f);
                TweenAlpha tweenAlpha = textureHighlight.gameObject.AddComponent<TweenAlpha>();
                tweenAlpha.from = 1;
                tweenAlpha.to = 0;
                tweenAlpha.method = UITweener.Method.EaseInOut;
                tweenAlpha.delay = 0.1f;
                tweenAlpha.duration = 0.5f;

                Invoke("HighLightInvoke", tweenAlpha.duration + tweenAlpha.delay);
            }
        }
    }

    protected void HighLightInvoke()
    {
        Destroy(textureHighlight.gameObject);
    }

	public ItemLevelWidget Init(LevelInfo info, int index, UIEventListener.VoidDelegate delShowCarSelect)
	{
		// The fields are stored first because ShowInfo, ShowDetail and Unlock all read them.
		this.info = info;
		this.index = index;
		this.delShowCarSelect = delShowCarSelect;

        AdaptView();
		ShowInfo(info);

        // The guard keeps the saved tile index within the current page's level count. When it
        // passes, the detail shown is for LevelInfoModel.GetSelected(), not for this tile's own
        // level.
        if (showAfterWin && GameSettings.IndexLevelItem <= LevelInfoModel.levelPageList[GameSettings.IndexLevelPage].Count - 1)
        {
            showAfterWin = false;
            GameObject.FindGameObjectWithTag("UIRoot").GetComponent<LevelView>().HidePanMain();
            info = LevelInfoModel.GetSelected();
            LevelDetailController.Create(info, this.delShowCarSelect);
        }

        return this;
    }

    public static ItemLevelWidget Create(GameObject parent, int index, LevelInfo info, UIEventListener.VoidDelegate delShowCarSelect)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/View/ItemLevel"));
        go.transform.parent = parent.transform;
        // Three tiles per row: x = -300 + 300*(index % 3), y = 70 - 180*(index / 3). For example,
        // index 4 lands at (0, -110).
        go.transform.localPosition = new Vector3(-300 + 300 * (index % 3), 70 - 180 * (index / 3), 0);
        go.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        go.transform.localEulerAngles = parent.transform.localEulerAngles;
        return go.GetComponent<ItemLevelWidget>().Init(info, index, delShowCarSelect);
    }

}
