/*
 * Controls the level-select screen. Start registers the controller and starts the music. Every
 * frame, Update turns one-finger or mouse horizontal swipes into chapter page changes and watches
 * GameSettings.ChapterNew to raise the new-chapter prompt. Create instantiates the view prefab and
 * calls Init, which hides the passed CommonController's car view when one is given. Both exits
 * wait on a short Invoke before SceneConstant.ReplaceScene: back uses (2, 3) and car select uses
 * (3, 2).
 */
using UnityEngine;

public class LevelController : AbstractController
{
    LevelView levelView;
    string sceneNameCurrent;

    float posClickXBegin;
    float posClickXEnd;
    float posMaxY;//y坐标高于此点无效区域

    bool isBegin;

    CommonController commonController = null;
    /// <summary>
    /// -1 means no new chapter is pending. CheckChapterNew fills it from GameSettings.ChapterNew.
    /// </summary>
    int chapterIdNew = -1;

    void Awake()
    {
        levelView = GetComponent<LevelView>();
		levelView.delShowCarSelect = ShowCarSelect;
		// Swipes that start in the top sixth of the screen are ignored.
		this.posMaxY = 0.8333333f * Screen.height;
    }

    void Start()
    {
        PushView(this);
        AudioUtil.PlayBackgroundMusic();

        levelView.SetNeededController(this, commonController);
        
        LevelInfoModel.AppointedLevel = null;
    }

    public override void Update()
    {
        base.Update();

        // While the view cannot move, any half-finished swipe is dropped.
        if (levelView.IsMoveable)
        {
            CheckUpdateLevelPageIndex();
        }
        else
        {
            isBegin = false;
        }

        CheckChapterNew();
    }

    private void CheckUpdateLevelPageIndex()
    {
        // Both the touch and mouse paths record the start x on press and the end x on release.
        // isBegin makes a release count only after a press inside the valid area.
        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).position.y < posMaxY)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    posClickXBegin = Input.GetTouch(0).position.x;
                    isBegin = true;
                }
                else if (Input.GetTouch(0).phase == TouchPhase.Ended && isBegin)
                {
                    posClickXEnd = Input.GetTouch(0).position.x;
                    isBegin = false;
                }
            }
        }

        // The mouse release is read in the else branch, where the button is no longer held, so the
        // height check does not apply to it.
        if (Input.GetMouseButton(0) && Input.mousePosition.y < posMaxY)
        {
            if (Input.GetMouseButtonDown(0))
            {
                posClickXBegin = Input.mousePosition.x;
                isBegin = true;
            }
        }
        else
        {
            if (Input.GetMouseButtonUp(0))
            {
                if (isBegin)
                {
                    posClickXEnd = Input.mousePosition.x;
                    isBegin = false;
                }
            }
        }
        
        // Zero doubles as "not recorded", so a press or release at exactly x = 0 is not seen.
        if (0 != posClickXBegin && 0 != posClickXEnd)
        {
            float distance = Mathf.Abs(posClickXEnd - posClickXBegin);
            // The threshold is 100 units times Constant.ratioWidth. With a ratio of 1, a swipe
            // from 400 to 250 covers 150 and goes to the next page, while 400 to 330 is ignored.
            if(distance > 100 * Constant.ratioWidth)
            {
                // Swiping right goes to the previous page and swiping left to the next, clamped to
                // the page range. The direction sign and distance are passed to the view to
                // animate.
                if (posClickXEnd > posClickXBegin)
                {
					if (GameSettings.IndexLevelPage > 0) 
					{
                        GameSettings.SubIndexLevelPage();
                        levelView.StartUpdateLevelPageIndex(1, (int)distance);
					}
                }
                else
                {
					if (GameSettings.IndexLevelPage < LevelInfoModel.GetLevelPageCount() - 1)
					{
                        GameSettings.AddIndexLevelPage();
                        levelView.StartUpdateLevelPageIndex(-1, (int)distance);
					}
                }
            }

            // Both positions are reset after every completed swipe, including ones that are too
            // short or blocked at an edge.
            posClickXBegin = 0;
            posClickXEnd = 0;
        }
    }
    
    private void CheckChapterNew()
    {
        if(!string.IsNullOrEmpty(GameSettings.ChapterNew))
        {
            levelView.IsChapterNewShow = true;
            // ChapterNew must hold an integer string or int.Parse throws. It is then nulled so the
            // prompt is raised once.
            this.chapterIdNew = int.Parse(GameSettings.ChapterNew);
            GameSettings.ChapterNew = null;
        }
    }

    private void CheckChapterNewConfirm(GameObject button)
    {
        // Only with a pending chapter id does confirming highlight the current page's new levels
        // before hiding the prompt.
        if (this.chapterIdNew >= 0)
        {
            CheckLevelNew();

            levelView.IsChapterNewShow = false;
        }
    }

    private void CheckChapterNewCancel(GameObject button)
    {
        levelView.IsChapterNewShow = false;
    }

    private void CheckLevelNew()
    {
        levelView.GetItemChapterWidget(GameSettings.IndexLevelPage).HighlightLevel();
    }

    private void ShowCarSelect(GameObject button)
    {
        AudioUtil.PlaySoundEffect(levelView.soundContinue);

        // The scene change waits 0.01 s after the sound starts.
        Invoke("ShowCarSelectInvoke", 0.01f);
    }

    protected void ShowCarSelectInvoke()
    {
        SceneConstant.ReplaceScene(GameObject.FindGameObjectWithTag("UIRoot").GetComponent<LevelController>(), 3, 2);
    }

    public void Init(CommonController controller)
    {
        this.commonController = controller;
        // With no controller, the car view is left as it is.
        if(this.commonController)
        {
            this.commonController.HideCarView();
        }
        
        levelView.Init();
    }

    override public void Back(GameObject button)
    {
        levelView.MoveOut();
        // MoveOut starts 0.1 s before the scene is replaced.
        Invoke("BackInvoke", 0.1f);
    }

    protected void BackInvoke()
    {
        SceneConstant.ReplaceScene(this, 2, 3);
    }

    public static void Create(CommonController commonController)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/View/ViewLevel"));
        go.GetComponent<LevelController>().Init(commonController);
    }
}
