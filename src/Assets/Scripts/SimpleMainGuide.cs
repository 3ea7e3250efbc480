/*
 * Runs a two-step guide over AbstractGuide's mask. Create builds the guide object, adds this
 * component and calls Init, which installs SkipSimple as the skip action, fills guideList with
 * Step01 and Step02, and starts step 0 at once. Each step prints an assistant chat message from
 * i18n, schedules its Invoke callback after the returned print interval, and passes that
 * callback's name to SpeedUpChatMsg.
 */
using System.Collections.Generic;
using UnityEngine;

public class SimpleMainGuide : AbstractGuide
{
    private PrimaryView primaryView;

    public SimpleMainGuide()
    {
    }

    public void Init(PrimaryView primaryView)
    {
        this.primaryView = primaryView;

        InheritComponent(GetComponent<AbstractGuide>(), SkipSimple);

        step = 0;
        guideList = new BetterList<Constant.VoidVoidDelegate>();
        guideList.Add(Step01);
        guideList.Add(Step02);
        // The step index starts at 0, so Step01 runs during Init.
        guideList[step]();
    }

    public static void Create(GameObject parent, int depth, PrimaryView primaryView)
    {
        GameObject objItem = AbstractGuide.Create(parent, depth);
        objItem.AddComponent<SimpleMainGuide>();
        objItem.GetComponent<SimpleMainGuide>().Init(primaryView);
    }

    private void Step01()
    {
        if (null == assistantWidget)
        {
            // Step01 keeps any existing assistant widget and creates one at the left-bottom
            // position only when there is none.
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
        }

        float interval = assistantWidget.PrintChat(i18n.GetString(302), false);
        Invoke("Step01Invoke", interval);
        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke()
    {
    }

    private void Step01Event(GameObject button)
    {
        NextStep();
    }

    private void Step02()
    {
        if (null != assistantWidget)
        {
            // Step02 removes whatever widget exists and creates a new one at the middle-bottom
            // position, rather than reusing it.
            assistantWidget.Remove();
        }

        assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_MIDDLE_BOTTOM, string.Empty, true, null);

        float interval = assistantWidget.PrintChat(i18n.GetString(303), true);
        Invoke("Step02Invoke", interval);
        SpeedUpChatMsg("Step02Invoke");
    }

    protected void Step02Invoke()
    {
    }

    private void Step02Event(GameObject button)
    {
        // The guide is recorded as finished before this object removes itself.
        GuideConstant.FinishGuideSimpleMain();

        Remove();
    }
}
