/*
 * Manages the tutorial overlay: the assistant chat, a condition label, a dimming screen collider,
 * selector buttons with a particle effect, and show/highlight helpers that reach into the race UI
 * passed to Setup. The step classes drive it through these calls, so Setup must run before
 * anything that uses raceUI or screen clicks. Clicks are gated by a counter behind
 * EnableScreenClick, and OnScreenClicked forwards only when the counter is 0. BlingImgNext(float)
 * is the per-frame tick for the next-arrow blink, the selector particles and the pulsing condition
 * label.
 */
using System.Collections.Generic;
using UnityEngine;

public class TutorialView : MonoBehaviour
{
    public GameObject cameraObject;
    public UITexture screen;

    public GameObject objAssistant;
    public RaceUI_LabelWriter labelChat;
    public UILabel labelCondition;
    public UISprite spriteImgNext;
    public ParticleSystem particleButtonSelector;
    public GameObject btnSkip;
    public GameObject turnLeftCollider, turnRightCollider;
    public GameObject btnSelectorInput, btnSelectorCamera, btnSelectorProp;
    public UISprite regionSelectorLap, regionSelectorMode;
    float labelBlingStep = 2f;

    [HideInInspector]
    public RaceUI_NGUI raceUI;

    bool blingNextEnable;
    float blingNextTime;
    int blingState;
    /// <summary>
    /// The click counter: 0 lets screen clicks through, and any other value blocks them. Every true
    /// and false written to EnableScreenClick moves it by one.
    /// </summary>
    int enableScreenClick = 0;
    static readonly string[] imgNextNames = new string[2]{"img_chat_next_1", "img_chat_next_2"};
    UIEventListener.VoidDelegate screenClickHandler;
    bool enableParticle;
    float particleTime;
    bool showLabel;

    /// <summary>
    /// Routes clicks on the full-screen texture through OnScreenClicked. The steps' handlers later
    /// reach the race UI through raceUI.
    /// </summary>
    public void Setup(RaceUI_NGUI ui, UIEventListener.VoidDelegate scrHandler)
    {
        UIEventListener.Get(screen.gameObject).onClick = OnScreenClicked;
        screenClickHandler = scrHandler;
        raceUI = ui;
    }

    public void Show(bool show)
    {
        cameraObject.SetActive(show);
    }

    public void Suspend()
    {
        labelChat.Suspend();
        cameraObject.SetActive(false);
    }

    public void Continue()
    {
        labelChat.Continue();
        cameraObject.SetActive(true);
    }

    /// <summary>
    /// Not a plain flag. The setter counts, so two falls followed by one true leave the counter at
    /// -1 and the getter reads true. The getter is true only at exactly -1.
    /// </summary>
    public bool EnableScreenClick
    {
        get
        {
            return enableScreenClick == -1;
        }
        set
        {
            enableScreenClick += (value ? 1 : -1);
        }
    }

    /// <summary>
    /// Nothing happens until Setup supplies a handler. While the counter is non-zero, a click
    /// instead completes the chat text if it is still being written.
    /// </summary>
    public void OnScreenClicked(GameObject go)
    {
        if (screenClickHandler != null)
        {
            if (enableScreenClick == 0)
                screenClickHandler(go);
            else if (!labelChat.Finished)
            {
				Debug.Log(4444);
                labelChat.ShowAll();
            }
        }
    }

    /// <summary>
    /// Flips the next-arrow sprite between its two names every 0.5 s. It advances the selector
    /// particles by total elapsed time. It pulses the condition label's alpha at labelBlingStep per
    /// second, reversing at 0 and 1, so with step 2 each fade takes 0.5 s.
    /// </summary>
    public void BlingImgNext(float deltaTime)
    {
        if (blingNextEnable)
        {
            blingNextTime += deltaTime;
            if (blingNextTime > 0.5f)
            {
                blingNextTime = 0f;
                blingState = 1 - blingState;
                spriteImgNext.spriteName = imgNextNames[blingState];
            }
        }

        if (enableParticle)
        {
            particleTime += deltaTime;
            particleButtonSelector.Simulate(particleTime);
        }

        // bling condition
        if (showLabel)
        {
            labelCondition.alpha += deltaTime * labelBlingStep;
            if (labelCondition.alpha >= 1f)
            {
                labelCondition.alpha = 1f;
                labelBlingStep = -labelBlingStep;
            }
            else if (labelCondition.alpha <= 0f)
            {
                labelCondition.alpha = 0f;
                labelBlingStep = -labelBlingStep;
            }
        }
    }

    /// <summary>
    /// Called by the chat label once its content is shown. It adds one back to the counter that
    /// ShowAssistant took away and starts the condition label pulsing from full alpha.
    /// </summary>
    void OnAssistantShown(GameObject go)
    {
        EnableScreenClick = true;
        showLabel = true;
        labelCondition.alpha = 1f;
        labelBlingStep = 2f;
        labelCondition.gameObject.SetActive(true);
    }

    public void ShowAssistant(string content)
    {
        // The counter is lowered while the text is written, so a screen click finishes the text
        // instead of advancing the tutorial.
        labelChat.Setup(content, OnAssistantShown);
        objAssistant.SetActive(true);
        EnableScreenClick = false;
        showLabel = false;
        labelCondition.gameObject.SetActive(false);
    }

    public void HideAssistant()
    {
        objAssistant.SetActive(false);
    }

    public void BlingImgNext(bool on)
    {
        blingNextEnable = on;
        spriteImgNext.cachedGameObject.SetActive(on);
    }

    public void ShowTip(string tip)
    {
        labelCondition.text = tip;
    }

    public void ShowSkipButton(bool show)
    {
        btnSkip.SetActive(show);
    }

    /// <summary>
    /// Moves the shared particle system under the selector with zeroed local position and rotation.
    /// It resets particleTime, so simulation restarts from the beginning.
    /// </summary>
    void StartParticleButtonSelector(GameObject go)
    {
        enableParticle = true;
        particleTime = 0f;
        particleButtonSelector.enableEmission = true;
        particleButtonSelector.transform.parent = go.transform;
        particleButtonSelector.transform.localPosition = Vector3.zero;
        particleButtonSelector.transform.localEulerAngles = Vector3.zero;
    }

    void StopParticleButtonSelector()
    {
        particleButtonSelector.enableEmission = false;
        enableParticle = false;
        particleTime = 0f;
    }

    /// <summary>
    /// Handlers are assigned only when showing. Hiding just deactivates the colliders and leaves
    /// the last handler attached.
    /// </summary>
    public void ShowSelector_Turn(bool show, UIEventListener.VoidDelegate handler)
    {
        turnLeftCollider.SetActive(show);
        turnRightCollider.SetActive(show);
        if (show)
        {
            UIEventListener.Get(turnLeftCollider).onClick = handler;
            UIEventListener.Get(turnRightCollider).onClick = handler;
        }
    }

    public void EnableScreenCollider(bool enable, float a)
    {
        screen.GetComponent<BoxCollider>().enabled = enable;
        screen.alpha = a;
    }

    public void ShowSelector_Input(UIEventListener.VoidDelegate handler)
    {
        btnSelectorInput.SetActive(true);
        UIEventListener.Get(btnSelectorInput).onClick = handler;
        StartParticleButtonSelector(btnSelectorInput);
    }

    public void HideSelector_Input()
    {
        btnSelectorInput.SetActive(false);
        StopParticleButtonSelector();
    }

    /// <summary>
    /// A single prop selector object is reused. Each call moves it to pos and replaces its click
    /// handler, so only the latest target is active.
    /// </summary>
    public void ShowSelector_Prop(Vector3 pos, UIEventListener.VoidDelegate handler)
    {
        btnSelectorProp.transform.localPosition = pos;
        btnSelectorProp.SetActive(true);
        UIEventListener.Get(btnSelectorProp).onClick = handler;
        StartParticleButtonSelector(btnSelectorProp);
    }

    public void HideSelector_Prop()
    {
        btnSelectorProp.SetActive(false);
        StopParticleButtonSelector();
    }

    public void ShowSelector_InfoLap(bool show)
    {
        regionSelectorLap.gameObject.SetActive(show);
    }

    public void ShowSelector_InfoMode(bool show)
    {
        regionSelectorMode.gameObject.SetActive(show);
    }

    /// <summary>
    /// Caches the widgets raised for each highlighted object, so the same widgets are lowered even
    /// if children change in between.
    /// </summary>
    Dictionary<GameObject, UIWidget[]> hiliWidgets = new Dictionary<GameObject, UIWidget[]>();
    /// <summary>
    /// Highlighting collects the object's widgets and adds 300 to each depth. Unhighlighting
    /// subtracts 300 from the cached widgets and drops the entry. An unhighlight with no prior
    /// highlight does nothing. A second highlight adds another 300 and re-caches, and one
    /// unhighlight then removes only 300.
    /// </summary>
    public void HilightSelectorObject(GameObject go, bool hili)
    {
        if (hili)
            hiliWidgets[go] = go.GetComponentsInChildren<UIWidget>();
        UIWidget[] widgets;
        if (!hiliWidgets.TryGetValue(go, out widgets))
            return;
        if (!hili)
            hiliWidgets.Remove(go);
        int add = hili ? 300 : -300;
        for (int i = 0; i < widgets.Length; i++)
            widgets[i].depth += add;
    }

    public bool isScreenInputMode()
    {
        return raceUI.GetInputMode() == RaceUIBase.InputMode.ScreenMode;
    }

    public void ShowControl_InfoPanel(bool show)
    {
        raceUI.infoPanel.SetActive(show);
    }

    public void HiliControl_InfoPane(bool hili)
    {
        HilightSelectorObject(raceUI.infoPanel, hili);
    }

    public void ShowControl_SwitchInput(bool show)
    {
        raceUI.btnSwitchInput.SetActive(show);
    }

    public void HiliControl_SwitchInput(bool hili)
    {
        HilightSelectorObject(raceUI.btnSwitchInput.cachedGameObject, hili);
    }

    public void ShowControl_Pause(bool show)
    {
        raceUI.btnPause.SetActive(show);
    }

    public void ShowControl_Nitro(bool show)
    {
        raceUI.itemNitro.SetActive(show);
    }

    public void HiliControl_Nitro(bool hili)
    {
        HilightSelectorObject(raceUI.itemNitro.gameObject, hili);
    }

    public void ShowControl_Super(bool show)
    {
        raceUI.itemSuper.SetActive(show);
    }

    public void HiliControl_Super(bool hili)
    {
        HilightSelectorObject(raceUI.itemSuper.gameObject, hili);
    }

    public void ShowControl_Bullet(bool show)
    {
        raceUI.itemBullet.SetActive(show);
    }

    public void HiliControl_Bullet(bool hili)
    {
        HilightSelectorObject(raceUI.itemBullet.gameObject, hili);
    }

    public void ShowControl_Magnent(bool show)
    {
        raceUI.itemMagnet.SetActive(show);
    }

    public void HiliControl_Magnet(bool hili)
    {
        HilightSelectorObject(raceUI.itemMagnet.gameObject, hili);
    }

    public void ShowControl_Attack(bool show)
    {
        raceUI.itemAttackLeft.SetActive(show);
        raceUI.itemAttackRight.SetActive(show);
    }

    public void HiliControl_Attack(bool hili)
    {
        HilightSelectorObject(raceUI.itemAttackLeft.gameObject, hili);
        HilightSelectorObject(raceUI.itemAttackRight.gameObject, hili);
    }

    public void ShowControl_Turn(bool show)
    {
        raceUI.btnTurnLeft.SetActive(show);
        raceUI.btnTurnRight.SetActive(show);
    }

    public void HiliControl_Turn(bool hili)
    {
        HilightSelectorObject(raceUI.btnTurnLeft.target.gameObject, hili);
        HilightSelectorObject(raceUI.btnTurnRight.target.gameObject, hili);
    }

    public void BlingTurn(bool show)
    {
        float alpha = show ? 1 : 0;
        // Sets both turn sprites to fully visible or fully hidden together. Help3_Turn uses this
        // to blink them.
        raceUI.spriteTurnRight.alpha = raceUI.spriteTurnLeft.alpha = alpha;
    }

    public void SkipTutorial()
    {
        // Asks for confirmation in a dialog. The skip happens only through the SkipTutorialImp
        // callback.
        ComponentConstant.CreateDialog(null,
                        null, i18n.GetString(StringData.STR_DIALOG_SKIP_TIP),
                        SkipTutorialImp, null);
    }

    /// <summary>
    /// Marks both guides finished before leaving, then loads the Primary scene.
    /// </summary>
    void SkipTutorialImp(GameObject go)
    {
        GameSettings.FinishGuideOne();
        GuideConstant.FinishGuideSimpleMain();
        SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Primary);
    }
}
