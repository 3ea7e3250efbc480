/// <summary>
/// Models one tutorial step as a list of assistant text pages plus a tip, shown after a countdown.
/// Update counts prepareTime down and calls Show once it passes zero, which suspends the race and
/// displays the current page. Next steps through the pages and, after the last one, calls Hide and
/// reports completion so the controller can move on.
/// </summary>
public class HelpStepBase
{
    public const float ALPHA_NOMASK = 0f;
    public const float ALPHA_MASK = 0.5f;
    public const float ALPHA_MASK_MID = 0.7f;
    public const float ALPHA_MASK_HIGH = 1f;

    protected static TCarTest targetCar = null;
    protected static MotorPlayer player = null;
    protected static MotorControl targetMotor = null;

    public float prepareTime;
    public string[] contents;
    public string strTip;

    protected TutorialView tutorial;

    protected int contentIndex;
    protected bool visible;
    /// <summary>
    /// When true, Hide leaves the tutorial view up and the race suspended, and the next indicator
    /// stays lit even on the last page, so play does not resume between pages.
    /// </summary>
    protected bool internalStep;

    public HelpStepBase(TutorialView tutorial, string[] strContents, string tip, float preTime, bool step)
    {
        this.tutorial = tutorial;
        contents = strContents;
        strTip = tip;
        prepareTime = preTime;

        contentIndex = 0;
        internalStep = step;
    }

    public HelpStepBase(TutorialView tutorial, int[] strContents, int tip, float preTime, bool step)
    {
        this.tutorial = tutorial;
        int size = strContents.Length;
        contents = new string[size];
        // Each id is resolved through i18n here, so the text is fixed in whatever language is
        // active at construction.
        for (int i = 0; i < size; i++)
            contents[i] = i18n.GetString(strContents[i]);

        strTip = i18n.GetString(tip);
        prepareTime = preTime;

        contentIndex = 0;
        internalStep = step;
    }

    public HelpStepBase(TutorialView tutorial, string[] strContents, string tip, float preTime) :
        this(tutorial, strContents, tip, preTime, false)
    {
    }

    public HelpStepBase(TutorialView tutorial, int[] strContents, int tip, float preTime) :
        this(tutorial, strContents, tip, preTime, false)
    {
    }

    public HelpStepBase(TutorialView tutorial, string[] strContents, string tip) :
        this(tutorial, strContents, tip, 0f, false)
    {
    }

    public HelpStepBase(TutorialView tutorial, int[] strContents, int tip) :
        this(tutorial, strContents, tip, 0f, false)
    {
    }

    public virtual void Enter()
    {
    }

    public virtual bool Update(float deltaTime)
    {
        // Counts down only while non-negative, so Show fires once and later calls do nothing. For
        // example, 0.5 with deltas of 0.3 gives 0.2, then -0.1, which triggers Show.
        if (prepareTime >= 0f)
        {
            prepareTime -= deltaTime;
            if (prepareTime < 0f)
            {
                Show();
                return true;
            }
        }
        return false;
    }

    public virtual void Show()
    {
        visible = true;
        RaceManager.instance.Suspend();
        tutorial.Show(true);
        tutorial.ShowAssistant(contents[contentIndex]);
        tutorial.ShowTip(strTip);
        // Lit when more pages follow or the step is internal; with three pages it goes dark at
        // index 2 unless internalStep is set.
        tutorial.BlingImgNext(contentIndex < contents.Length - 1 || internalStep);
    }

    public virtual void Hide()
    {
        visible = false;
        if (!internalStep)
        {
            tutorial.Show(false);
            RaceManager.instance.Continue();
        }
    }

    public virtual bool Next()
    {
        // Returns false while pages remain and true after hiding on the last one, which is the
        // controller's signal to switch steps.
        if (contentIndex < contents.Length - 1)
        {
            contentIndex++;
            Show();
            return false;
        }
        else
        {
            Hide();
            return true;
        }
    }

    public void Continue()
    {
        if (visible)
        {
            RaceManager.instance.Suspend();
            tutorial.Show(true);
        }
    }

    public void ShowSpecifiedStep(int index)
    {
        // Sets the index one below the target so Next's increment lands on it; if the target is
        // not below contents.Length, Next hides the step instead.
        contentIndex = index - 1;
        Next();
    }
}
