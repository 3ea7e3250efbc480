/*
 * Runs the in-race pause menu. Create instantiates the ViewPause prefab. Awake hands the Resume,
 * Restart, Setting and Quit handlers to PauseView, and Start registers the controller with
 * PushView and reports the pause. Resume, Setting and Quit each call UMengConstant.Resume, while
 * Restart does not. Back behaves exactly like Resume.
 */
using UnityEngine;

public class PauseController : AbstractController
{
    private PauseView pauseView;

    void Awake()
    {
        pauseView = GetComponent<PauseView>();
        // These must be assigned in Awake because PauseView binds them to its buttons in its own
        // Start, which runs after every Awake.
        pauseView.delResume = new UIEventListener.VoidDelegate(Resume);
        pauseView.delRestart = new UIEventListener.VoidDelegate(Restart);
        pauseView.delSetting = new UIEventListener.VoidDelegate(Setting);
        pauseView.delQuit = new UIEventListener.VoidDelegate(Quit);
    }

    // Use this for initialization
    void Start()
    {
        PushView(this);
        UMengConstant.Pause();
        SDKManager.Instance.ShowAdMob(eAdMobType.Pause);
    }

    public override void Update()
    {
        base.Update();
    }

    void Resume(GameObject button)
    {
        UMengConstant.Resume();
        RaceManager.instance.raceUI.ContinueRace();
        SDKManager.Instance.ShowAdMob(eAdMobType.adPauseContinue);
    }

    void Restart(GameObject button)
    {
        LevelInfo level = LevelInfoModel.GetSelected();
        VehicleInfo player = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, MotorInfoModel.GetSelected());
        // Rebuilds the player from the current hero settings and the selected motor, then restarts
        // the selected level, passing the length of its PlayerArray.
        RaceManager.StartLevel(RaceConfig.GetLevelConfig(level), player, level.PlayerArray.Length);
        SDKManager.Instance.ShowAdMob(eAdMobType.adPauseReplay);
    }

    void Setting(GameObject button)
    {
        UMengConstant.Resume();
        // Sets the depth of the first UIPanel that FindObjectOfType returns to -100, which puts it
        // beneath higher-depth panels, before the settings window is shown.
        FindObjectOfType<UIPanel>().depth = -100;
        RaceManager.instance.raceUI.ShowSettingWindow();
    }

    void Quit(GameObject button)
    {
        UMengConstant.Resume();

        SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Car);
        SDKManager.Instance.ShowAdMob(eAdMobType.adPauseBackToHall);
    }

    public override void Back(GameObject button)
    {
        // The null argument is harmless because Resume never reads its button parameter.
        Resume(null);
    }

    /// <summary>
    /// Instantiate runs Awake at once, so the returned controller already has its handlers wired
    /// into the view.
    /// </summary>
    public static AbstractController Create()
    {
        GameObject prefab = (GameObject)Instantiate(Resources.Load("Prefabs/View/ViewPause"));
        return prefab.GetComponent<PauseController>();
    }
}
