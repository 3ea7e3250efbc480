/*
 * Builds a tutorial whose only step is a First_RaceMode created with a preTime of 0.5. Each frame
 * the step waits until RaceUI_ModeInfo exists and reports its animation finished, and only then
 * defers to the base step logic. The number it hands to the base is chosen from the current
 * level's mode. Showing enables the tutorial screen collider, and hiding turns the mode info skip
 * button back on.
 */
using UnityEngine;

public class First_RaceMode : HelpStepBase
{
    public First_RaceMode(TutorialView tutorial, float preTime): base(tutorial, new int[]{GetTeachString()}, 304, preTime){}

    public override bool Update(float deltaTime)
    {
        // 是否介绍动画已经播放完
        if (RaceUI_ModeInfo.instance == null || !RaceUI_ModeInfo.instance.aninmationFinished)
        {
            // Returning false holds the step here, and base.Update is skipped entirely while the
            // info panel is missing or still animating.
            return false;
        }
        return base.Update(deltaTime);
    }

    private static int GetTeachString()
    {
        // Modes 0 to 5 map to 283, 282, 284, 286, 285 and 287; for example mode 3 gives 286, and
        // any other mode gives 0.
        switch (RaceManager.levelConfig.mode)
        {
            case 3:
                return 286;
            case 5:
                return 287;
            case 2:
                return 284;
            case 0:
                return 283;
            case 4:
                return 285;
            case 1:
                return 282;
            default:
                return 0; 
        }
    }

    public override void Show()
    {
        tutorial.EnableScreenCollider(true, ALPHA_MASK_MID);

        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
        // This relies on RaceUI_ModeInfo.instance still existing when the step hides, since Update
        // only let the step go on once it existed.
        RaceUI_ModeInfo.instance.EnableSkipButton(true);
    }
}

public class First_Tutorial : TutorialController
{
    public First_Tutorial() : base() {}

    protected override HelpStepBase[] GetTutorialSteps()
    {
        HelpStepBase[] steps = new HelpStepBase[1];

        int index = 0;

        steps[index++] = new First_RaceMode(tutorialView, 0.5f);

        return steps;
    }
}
