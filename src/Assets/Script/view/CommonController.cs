/*
 * Sets up the shared car display for the scene and lets other code switch it between views. Awake
 * loads the game settings and takes the CommonView and CarShowWidget from the same GameObject.
 * Start then shows the selected car, disables the widget, starts background music, resets the time
 * scale and builds the scene. The public methods forward view changes to the widget, and in two
 * cases also to CommonView to swap lightmaps.
 */
using UnityEngine;

public class CommonController : AbstractController
{

    CommonView commonView;
    public CarShowWidget carShowWidget;


    void Awake()
    {
        // Awake runs before any Start, so the settings are loaded before this object's Start or
        // any other Start reads them.
        GameSettings.LoadData();

        commonView = this.GetComponent<CommonView>();
        carShowWidget = this.GetComponent<CarShowWidget>();
    }

    void Start()
    {
        carShowWidget.ShowCar(MotorInfoModel.GetSelected());
        DisableView();
        AudioUtil.PlayBackgroundMusic();
        // This restores normal game speed in case the scene was entered with time paused or
        // scaled.
        Time.timeScale = 1;

        SceneConstant.CreateScene(SceneConstant.sceneIndex);
    }

    public override void Update()
    {
        GameSettings.CheckGravitySensor();

    }

    public void EnableView()
    {

        carShowWidget.Enabled();
    }

    public void DisableView()
    {

        carShowWidget.Disabled();
    }

    public void HideCarView()
    {

        carShowWidget.Hide();
    }

    public void ShowCarView()
    {

        carShowWidget.Show();
    }

    public void CarOutView()
    {

        carShowWidget.OutView();
    }

    public void CarInView()
    {

        carShowWidget.InView();
    }

    public void ShowOperateView()
    {
        carShowWidget.ResetCarView4OperateView();

        carShowWidget.ShowOperateView();

        commonView.ShowOperateView();
    }

    public void ShowBackgroundView(Constant.FloatIntDelegate delMask)
    {
        carShowWidget.ResetCarView4BackgroundView();

        // Unlike Start, the background view shows the main motor info rather than the selected
        // one.
        carShowWidget.ShowCar(MotorInfoModel.GetMainMotorInfo());
        carShowWidget.ShowBackgroundView(delMask);

        commonView.ShowBackgroundView();
    }

    public void ShowUpgradeView()
    {

        carShowWidget.ShowUpgradeView();
    }


    public override void Back(GameObject button)
    {

    }
}
