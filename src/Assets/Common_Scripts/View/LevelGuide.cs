/*
 * Tutorial overlay for the level screen, built on AbstractGuide. Create adds the component to a
 * new guide object, and Init registers four step methods and runs the first. Steps 01 and 03 speed
 * up the chat message and then, through their named Invoke callbacks, hook the mask click to their
 * event handlers. Step01Event only counts the click and clears the mask and tip, while Step03Event
 * also advances with NextStep.
 */
using UnityEngine;

public class LevelGuide : AbstractGuide
{
    private LevelView levelView;

    void Awake()
    {
    }

    public void Init(LevelView levelView)
    {
        this.levelView = levelView;

        InheritComponent(base.GetComponent<AbstractGuide>(), SkipTwo);

        // step must be 0 here so the first registered step runs.
        step = 0;
        guideList = new BetterList<Constant.VoidVoidDelegate>();
        guideList.Add(Step01);
        guideList.Add(Step02);
        guideList.Add(Step03);
        guideList.Add(Step04);
        guideList[step].Invoke();
    }

    public static new void Create(GameObject parent, int depth, LevelView levelView)
    {
        GameObject go = AbstractGuide.Create(parent, depth);
        go.AddComponent<LevelGuide>();
        go.GetComponent<LevelGuide>().Init(levelView);
    }

    private int stepOf01;
    private void Step01()
    {
        SpeedUpChatMsg("Step01Invoke");
    }
    protected void Step01Invoke()
    {
        SetMaskDelegate(Step01Event);
    }
    private void Step01Event(GameObject button)
    {
        // Counts clicks on step 01 and clears the mask handler and tip, without calling NextStep.
        stepOf01++;

        SetMaskDelegate(null);
        SetLabelTip(null);
    }

    private void Step02()
    {

    }
    private void Step02Event(GameObject button)
    {
        // Passes the mask depth to the first level tile's HideGuide and forwards the click to that
        // tile before advancing.
        levelView.GetItemLevelWidget(0, 0).HideGuide(null, mask.depth);
        levelView.GetItemLevelWidget(0, 0).DelClick(button);

        NextStep();
    }

    private void Step03()
    {
        GameObject ViewLevelDetail = GameObject.FindGameObjectWithTag("ViewLevelDetail");
        if (null != ViewLevelDetail)
        {
        }

        SpeedUpChatMsg("Step03Invoke");
    }
    protected void Step03Invoke()
    {
        SetMaskDelegate(Step03Event);
    }
    /// <summary>
    /// Clears the mask handler and tip, then moves to the next registered step.
    /// </summary>
    private void Step03Event(GameObject button)
    {
        SetMaskDelegate(null);
        SetLabelTip(null);

        NextStep();
    }
    
    private void Step04()
    {
    }
    private void Step04Event(GameObject button)
    {
    }
}
