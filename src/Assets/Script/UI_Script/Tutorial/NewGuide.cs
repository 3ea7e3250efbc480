/*
 * Defines the race tutorial steps, each a HelpStepBase subclass that drives a shared TutorialView.
 * A step's constructor passes an id array, a second id and a timing or distance value to the base.
 * Update returns true on the frame the step appears. Show reveals and highlights one race control
 * and usually points a selector at it, and Hide undoes that. Steps with an OnButtonClicked handler
 * lower TutorialView.EnableScreenClick in Show, and the handler acts only while that flag reads
 * true: it raises the flag back, forwards the click through OnScreenClicked, then fires the
 * matching race action. Several steps also switch race objects on in Enter, or restore traffic,
 * props and the pause button in Hide.
 */
using System.Text;
using UnityEngine;

public class Help11_Nitro : HelpStepBase
{
    public Help11_Nitro(TutorialView tutorial, float leftTime)
        : base(tutorial, new int[] {292}, 309, leftTime)
    {
    }

    public override void Enter()
    {
    }

    /// <summary>
    /// Replaces the base timing with a local countdown that fires only once. Example: prepareTime 2
    /// with deltaTime 0.5 reaches 0 after four frames, which still passes the &gt;= 0 check, so
    /// Show runs on the fifth frame at -0.5. After that the value stays negative and every later
    /// call returns false.
    /// </summary>
    public override bool Update(float deltaTime)
    {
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

    public override void Show()
    {
        // The selector is placed over wherever the nitro control sits in the current input mode,
        // so it lines up with the button the player actually sees.
        if (tutorial.isScreenInputMode())
        {
            tutorial.ShowSelector_Prop(RaceUI_NGUI.input_position_nitro, OnButtonClicked);
        }
        else
        {
            tutorial.ShowSelector_Prop(RaceUI_NGUI.sensor_position_nitro, OnButtonClicked);
        }
        tutorial.ShowControl_Nitro(true);
        // Each false subtracts one from TutorialView's click counter. From 0 this makes
        // EnableScreenClick read true, which arms OnButtonClicked below.
        tutorial.EnableScreenClick = false;
        tutorial.HiliControl_Nitro(true);
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
        tutorial.HideSelector_Prop();
        tutorial.HiliControl_Nitro(false);
    }

    public void OnButtonClicked(UnityEngine.GameObject go)
    {
        // Passes only while the counter is -1. Setting true brings it back to 0, which is the
        // value OnScreenClicked needs to forward the click to the screen handler. The nitro is
        // fired after that.
        if (tutorial.EnableScreenClick)
        {
            tutorial.EnableScreenClick = true;
            tutorial.OnScreenClicked(go);
            tutorial.raceUI.NitroFire();
        }
    }
}
public class Help12_Super : HelpStepBase
{
    public Help12_Super(TutorialView tutorial, float preTime)
        : base(tutorial, new int[] {294}, 312, preTime)
    {
    }

    public override void Enter()
    {
        // Turns on every barricade the manager holds, so the super prop has targets in this step.
        for (int i = 0; i < BarricadeManager.instance.barricades.Count; i++)
            BarricadeManager.instance.barricades[i].gameObject.SetActive(true);
    }

    public override void Show()
    {
        tutorial.ShowSelector_Prop(RaceUI_NGUI.input_position_super, OnButtonClicked);
        tutorial.ShowControl_Super(true);
        tutorial.EnableScreenClick = false;
        tutorial.HiliControl_Super(true);
        base.Show();
    }

    /// <summary>
    /// Besides removing the highlight, returns the race to its normal state: the pause button comes
    /// back, traffic is made less aggressive and the prop manager is shown. Help14_Ending's Hide
    /// does the same.
    /// </summary>
    public override void Hide()
    {
        base.Hide();
        tutorial.HideSelector_Prop();
        tutorial.HiliControl_Super(false);
        tutorial.ShowControl_Pause(true);
        RaceManager.instance.Resource.traffic.EnableMoreAgressive(false);
        RaceManager.instance.Resource.ShowPropManager(true);
    }

    public void OnButtonClicked(UnityEngine.GameObject go)
    {
        if (tutorial.EnableScreenClick)
        {
            tutorial.EnableScreenClick = true;
            tutorial.OnScreenClicked(go);
            tutorial.raceUI.SuperFire();
        }
    }
}
public class Help13_Magnent : HelpStepBase
{
    /// <summary>
    /// The last argument is a race distance, not a time. Update compares it with the racer's
    /// distance.
    /// </summary>
    public Help13_Magnent(TutorialView tutorial, float distance)
        : base(tutorial, new int[] {293}, 310, distance)
    {
    }

    public override void Enter()
    {
        // Activates the coin container so the player has coins to collect with the magnet.
        RaceManager.instance.Resource.coinPointContainer.gameObject.SetActive(true);
    }

    /// <summary>
    /// Example: with a distance of 500, the step shows on the first frame the racer's
    /// currentDistance passes 500. Setting prepareTime to -1 makes the &gt; 0 test fail from then
    /// on, so the step fires once.
    /// </summary>
    public override bool Update(float deltaTime)
    {
        if (prepareTime > 0f && RaceManager.instance.racer.currentDistance > prepareTime)
        {
            prepareTime = -1f;
            Show();
            return true;
        }
        return false;
    }

    public override void Show()
    {
        if (tutorial.isScreenInputMode())
        {
            tutorial.ShowSelector_Prop(RaceUI_NGUI.input_position_magnent, OnButtonClicked);
        }
        else
        {
            tutorial.ShowSelector_Prop(RaceUI_NGUI.sensor_position_magnent, OnButtonClicked);
        }
        tutorial.ShowControl_Magnent(true);
        tutorial.EnableScreenClick = false;
        tutorial.HiliControl_Magnet(true);
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
        tutorial.HideSelector_Prop();
        tutorial.HiliControl_Magnet(false);
    }

    public void OnButtonClicked(UnityEngine.GameObject go)
    {
        if (tutorial.EnableScreenClick)
        {
            tutorial.EnableScreenClick = true;
            tutorial.OnScreenClicked(go);
            tutorial.raceUI.MagnetFire();
        }
    }
}
public class Help14_Ending : HelpStepBase
{
    public Help14_Ending(TutorialView tutorial, float preTime) :
        base(tutorial, new int[] {292, 293}, 494, preTime)
    {
    }

    /// <summary>
    /// Undoes the restrictions in the same order as Help12_Super.Hide, but before base.Hide rather
    /// than after it.
    /// </summary>
    public override void Hide()
    {
        tutorial.ShowControl_Pause(true);
        RaceManager.instance.Resource.traffic.EnableMoreAgressive(false);
        RaceManager.instance.Resource.ShowPropManager(true);
        base.Hide();
    }
}
public class Help15_Bullet : HelpStepBase
{
    public Help15_Bullet(TutorialView tutorial, float leftTime)
        : base(tutorial, new int[] {359}, 360, leftTime)
    {
    }

    public override void Show()
    {
        if (tutorial.isScreenInputMode())
        {
            tutorial.ShowSelector_Prop(RaceUI_NGUI.input_position_bullet, OnButtonClicked);
        }
        else
        {
            tutorial.ShowSelector_Prop(RaceUI_NGUI.sensor_position_bullet, OnButtonClicked);
        }
        tutorial.ShowControl_Bullet(true);
        UnityEngine.Debug.Log(tutorial.EnableScreenClick + " bullet1 ");
        tutorial.EnableScreenClick = false;
        tutorial.HiliControl_Bullet(true);
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
        tutorial.HideSelector_Prop();
        tutorial.HiliControl_Bullet(false);
    }

    public void OnButtonClicked(UnityEngine.GameObject go)
    {
        UnityEngine.Debug.Log(tutorial.EnableScreenClick + " bullet2 ");
        // The click acts only while the counter reads -1. Show just lowered it, so the first press
        // restores it and fires the bullet.
        if (tutorial.EnableScreenClick)
        {
            UnityEngine.Debug.Log(tutorial.EnableScreenClick + " bullet3 ");
            tutorial.EnableScreenClick = true;
            tutorial.OnScreenClicked(go);
            tutorial.raceUI.BulletFire();
        }
    }
}
public class Help16_Attack : HelpStepBase
{
    public Help16_Attack(TutorialView tutorial, float leftTime)
        : base(tutorial, new int[] { 357 }, 358, leftTime)
    {
    }

    public override void Show()
    {
        // Selectors are placed at the two attack positions only in screen input mode. Both calls
        // share the one selector object, so the second position replaces the first.
        if (tutorial.isScreenInputMode())
        {
            tutorial.ShowSelector_Prop(RaceUI_NGUI.input_position_attackL, OnButtonClicked);
            tutorial.ShowSelector_Prop(RaceUI_NGUI.input_position_attackR, OnButtonClicked);
        }
        tutorial.ShowControl_Attack(true);
        tutorial.EnableScreenClick = false;
        tutorial.HiliControl_Attack(true);
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
        tutorial.HideSelector_Prop();
        tutorial.HiliControl_Attack(false);
    }

    public void OnButtonClicked(UnityEngine.GameObject go)
    {
        if (tutorial.EnableScreenClick)
        {
            tutorial.EnableScreenClick = true;
            tutorial.OnScreenClicked(go);
            // One press fires both the left and the right attack.
            tutorial.raceUI.AttackLeft();
            tutorial.raceUI.AttackRight();
        }
    }
}
public class Help17_PickupN : HelpStepBase
{
    public Help17_PickupN(TutorialView tutorial, float preTime)
        : base(tutorial, new int[] {361}, 362, preTime)
    {
    }

    public override void Enter()
    {
        // The prop manager is shown on entering the step, before the explanation appears.
        RaceManager.instance.Resource.ShowPropManager(true);
    }

    public override void Show()
    {
        tutorial.ShowSkipButton(true);
        tutorial.EnableScreenCollider(true, ALPHA_MASK);
        base.Show();
    }
}
public class Help1_RaceMode : HelpStepBase
{
    public Help1_RaceMode(TutorialView tutorial, float preTime) :
        base(tutorial, new int[] {282}, 304, preTime)
    {
    }

    /// <summary>
    /// Holds the step until the mode-info panel exists and has finished its intro animation. Only
    /// then does the base timing run.
    /// </summary>
    public override bool Update(float deltaTime)
    {
        if (RaceUI_ModeInfo.instance == null || !RaceUI_ModeInfo.instance.aninmationFinished)
            return false;

        return base.Update(deltaTime);
    }

    public override void Show()
    {
        tutorial.EnableScreenCollider(true, ALPHA_MASK_MID);
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
        // Re-enables the mode panel's skip button. This relies on RaceUI_ModeInfo.instance still
        // existing when the step hides.
        RaceUI_ModeInfo.instance.EnableSkipButton(true);
    }
}
public class Help2_AutoAccel : HelpStepBase
{
    public Help2_AutoAccel(TutorialView tutorial, float preTime) :
        base(tutorial, new int[] {288}, 304, preTime, true)
    {
    }

    public override bool Update(float deltaTime)
    {
        // The base timing starts counting only once the race is actually running.
        if (RaceManager.instance.Status != RaceStatus.Racing)
            return false;

        return base.Update(deltaTime);
    }

    public override void Show()
    {
        tutorial.ShowSkipButton(true);
        tutorial.EnableScreenCollider(true, ALPHA_MASK);
        base.Show();
    }
}
public class Help3_Turn : HelpStepBase
{
    private float blingTime;
    private bool turnVisible;

    public Help3_Turn(TutorialView tutorial, float preTime) :
        base(tutorial, new int[] {289}, 305, preTime)
    {
        blingTime = 0f;
        turnVisible = false;
    }

    /// <summary>
    /// Before the step appears, prepareTime is non-negative and the base decides. After that, the
    /// turn sprites blink: every 0.5 s they are set to the current visibility, and the flag is
    /// flipped. Example: the sprites go hidden at about 0.5 s, shown at about 1.0 s, and so on. The
    /// blink phase always returns false.
    /// </summary>
    public override bool Update(float deltaTime)
    {
        if (prepareTime >= 0f)
            return base.Update(deltaTime);

        blingTime += deltaTime;
        if (blingTime > 0.5f)
        {
            tutorial.BlingTurn(turnVisible);
            blingTime = 0f;
            turnVisible = !turnVisible;
        }

        return false;
    }

    public override void Show()
    {
        base.Show();
        tutorial.ShowControl_Turn(true);
        tutorial.ShowSelector_Turn(true, OnButtonClicked);
        tutorial.EnableScreenClick = false;
        tutorial.EnableScreenCollider(true, ALPHA_MASK);
        tutorial.HiliControl_Turn(true);
    }

    public override void Hide()
    {
        base.Hide();
        // Forces the turn sprites fully visible again, so a blink that stopped mid-cycle doesn't
        // leave them hidden.
        tutorial.BlingTurn(true);
        // Passing null is safe here because ShowSelector_Turn assigns handlers only when showing.
        tutorial.ShowSelector_Turn(false, null);
        tutorial.EnableScreenCollider(true, ALPHA_MASK);
        tutorial.HiliControl_Turn(false);
    }

    public void OnButtonClicked(UnityEngine.GameObject go)
    {
        if (tutorial.EnableScreenClick)
        {
            tutorial.EnableScreenClick = true;
            tutorial.OnScreenClicked(go);
        }
    }
}
public class Help4_InputTip : HelpStepBase
{
    public Help4_InputTip(TutorialView tutorial, float preTime) :
        base(tutorial, new int[] {282}, 494, preTime, true)
    {
    }
}
public class Help5_Input : HelpStepBase
{
    public Help5_Input(TutorialView tutorial, float preTime) :
        base(tutorial, new int[] {290}, 306, preTime)
    {
    }

    public override void Show()
    {
        base.Show();
        tutorial.ShowSelector_Input(OnButtonClicked);
        tutorial.ShowControl_SwitchInput(true);
        tutorial.EnableScreenClick = false;
        tutorial.HiliControl_SwitchInput(true);
    }

    public override void Hide()
    {
        base.Hide();
        tutorial.HideSelector_Input();
        tutorial.HiliControl_SwitchInput(false);
    }

    public void OnButtonClicked(UnityEngine.GameObject go)
    {
        if (tutorial.EnableScreenClick)
        {
            tutorial.EnableScreenClick = true;
            tutorial.OnScreenClicked(go);
            // Switches the input mode for real, then hides the switch button so it can't be
            // pressed a second time.
            tutorial.raceUI.SwitchInputImp();
            tutorial.ShowControl_SwitchInput(false);
        }
    }
}
public class Help6_Gravity : HelpStepBase
{
    public Help6_Gravity(TutorialView tutorial, float preTime) :
        base(tutorial, new int[] {284}, 494, preTime)
    {
    }
}
public class Help7_InputBack : HelpStepBase
{
    private bool showTip;

    public Help7_InputBack(TutorialView tutorial, float preTime) :
        base(tutorial, new int[] {285}, 494, preTime, true)
    {
    }

    /// <summary>
    /// On the first Update, shows the tip with the mask off and the assistant hidden, before the
    /// base timing is consulted. The showTip flag keeps this to a single time.
    /// </summary>
    public override bool Update(float deltaTime)
    {
        if (!showTip)
        {
            showTip = true;
            tutorial.EnableScreenCollider(false, ALPHA_NOMASK);
            tutorial.HideAssistant();
            tutorial.Show(true);
            tutorial.ShowTip(i18n.GetString(497));
        }
        return base.Update(deltaTime);
    }

    public override void Show()
    {
        tutorial.EnableScreenCollider(true, ALPHA_MASK);
        // The selector is routed straight to OnScreenClicked. This step does not lower
        // EnableScreenClick, so the click forwards whenever the counter is already at 0.
        tutorial.ShowSelector_Input(tutorial.OnScreenClicked);
        tutorial.ShowControl_SwitchInput(true);
        tutorial.HiliControl_SwitchInput(true);
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
        tutorial.HideSelector_Input();
        tutorial.HiliControl_SwitchInput(false);
    }
}
public class Help8_CameraView : HelpStepBase
{
    private bool showTip;

    public Help8_CameraView(TutorialView tutorial, float pt, bool showTip) :
        base(tutorial, new int[] {291}, 308, pt)
    {
        this.showTip = showTip;
    }

    public override void Enter()
    {
        // The flag is cleared so the tip appears only on the first Enter, even if the step is
        // entered again.
        if (showTip)
        {
            showTip = false;
            tutorial.EnableScreenCollider(false, ALPHA_NOMASK);
            tutorial.HideAssistant();
            tutorial.Show(true);
            tutorial.ShowTip(i18n.GetString(307));
        }
    }

    public override void Show()
    {
        base.Show();
        // The input-switch button is shown only when the gravity sensor is enabled in settings.
        if (GameSettings.GravitySensorEnable)
            tutorial.ShowControl_SwitchInput(true);

        tutorial.EnableScreenClick = false;
    }

    public override void Hide()
    {
        base.Hide();
    }

    public void OnButtonClicked(UnityEngine.GameObject go)
    {
        if (tutorial.EnableScreenClick)
        {
            tutorial.EnableScreenClick = true;
            tutorial.OnScreenClicked(go);
            tutorial.raceUI.SwitchCameraView();
        }
    }
}
public class Help9_InfoLap : HelpStepBase
{
    public Help9_InfoLap(TutorialView tutorial, float pt) :
        base(tutorial, new int[] {287}, 494, pt, true)
    {
    }

    public override void Show()
    {
        // Shows the info panel, marks the lap region and raises the panel's widget depth. Hide
        // removes only the lap marker; the panel stays visible and raised.
        tutorial.ShowControl_InfoPanel(true);
        tutorial.ShowSelector_InfoLap(true);
        tutorial.HiliControl_InfoPane(true);
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
        tutorial.ShowSelector_InfoLap(false);
    }
}
