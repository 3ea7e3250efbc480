/*
 * Drives a tutorial step by step during a race. Setup wires the view's click callback to
 * OnScreenClicked. Start asks the subclass for the step array and enters the first step, and
 * Update feeds the current step real elapsed time. A click that finishes a step's pages advances
 * to the next step, and running past the end calls Hide, which stops help on the race UI.
 */
using UnityEngine;

public class TutorialController : MonoBehaviour
{
    [HideInInspector]
    public RaceManager raceMgr;
    [HideInInspector]
    public RaceUI_NGUI raceUI;
    [HideInInspector]
    public TutorialView tutorialView;
    HelpStepBase helpCurrent;
    HelpStepBase[] helpSteps;
    protected Help16_Attack helpAttack;
    int stepCount, stepCurrent;
    bool suspended = false;
    float lastTime;

    public void ShowHelp(RaceUI_NGUI ui)
    {
        Setup(ui, gameObject.GetComponent<TutorialView>());
    }

    public void Setup(RaceUI_NGUI ui, TutorialView tv)
    {
        raceUI = ui;
        tutorialView = tv;
        tutorialView.Setup(ui, OnScreenClicked);
        raceMgr = RaceManager.instance;
    }

    void Start()
    {
        helpSteps = GetTutorialSteps();
        stepCurrent = 0;

        SwitchStep(stepCurrent);
        lastTime = Time.realtimeSinceStartup;
    }

    protected virtual HelpStepBase[] GetTutorialSteps()
    {
        return null;
    }

    void Update()
    {
        if (suspended)
            return;

        if (helpCurrent != null)
        {
            // Real time is used so the countdown keeps running while the race is suspended and
            // ignores the time scale.
            float time = Time.realtimeSinceStartup;
            float delta = time - lastTime;
            helpCurrent.Update(delta);
            tutorialView.BlingImgNext(delta);
            lastTime = time;
        }
    }

    void SwitchStep(int i)
    {
        if (i < helpSteps.Length)
        {
            stepCurrent = i;
            helpCurrent = helpSteps[i];
        }
        else
        {
            helpCurrent = null;
        }

        if (helpCurrent != null)
        {
            helpCurrent.Enter();
        }
        else
        {
            Hide();
        }
    }

    public void Suspend()
    {
        suspended = true;
        tutorialView.Suspend();
    }

    public void Continue()
    {
        suspended = false;
        // Resets the clock so the time spent suspended is not passed to the step as one large
        // delta.
        lastTime = Time.realtimeSinceStartup;
        tutorialView.Continue();
        if (helpCurrent != null)
            helpCurrent.Continue();
    }

    public virtual void Hide()
    {
        raceUI.StopHelp();
    }

    public void OnScreenClicked(GameObject go)
    {
        if (helpCurrent != null && helpCurrent.Next())
        {
            SwitchStep(stepCurrent + 1);
        }
    }

    public void BackToHelp18()
    {
        // Shows page 4 of the current step, or hides it if it has fewer than five pages, then
        // jumps to step index 4.
        helpCurrent.ShowSpecifiedStep(4);
        SwitchStep(4);
    }
}
