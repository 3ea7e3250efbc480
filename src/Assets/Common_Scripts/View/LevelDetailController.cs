/*
 * Shows the detail page of one career level and starts it with the player's selected car. Create
 * instantiates the detail prefab next to the panel root. Init then fills the LevelDetailView,
 * including a direction-and-lap label, and binds its select-car button to Choose. Start pushes the
 * controller onto LevelController and disables the level view. Back reverses this by showing and
 * enabling the level view, then removing and destroying itself.
 */
using UnityEngine;

public class LevelDetailController : AbstractController
{
    private LevelDetailView levelDetailView;
    private LevelInfo levelInfo;

    void Awake()
    {
        levelDetailView = GetComponent<LevelDetailView>();
    }

    void Start()
    {
        // 压入选关界面，由标题栏返回键退回
        GameObject.FindGameObjectWithTag("UIRoot").GetComponent<LevelController>().PushView(this);
        DisableLevelView();
    }

    private void Init(LevelInfo info)
    {
        this.levelInfo = info;

        levelDetailView.parentController = this;
        levelDetailView.SetLevelInfo(info);
        // The label reads the forward or backward string, a space, then the lap text formatted
        // with Round. For a 3-lap backward map, 3 is put into the lap format after the backward
        // text.
        levelDetailView.labelDirectionAndRound.text = i18n.GetString(info.IsDirectionPositive ? StringData.STR_MAP_FORWARD : StringData.STR_MAP_BACKWARD) + " " + string.Format(i18n.GetString(StringData.STR_MAP_LAP), info.Round);
        levelDetailView.SetDelSelectCar(Choose);
    }

    private void Choose(GameObject button)
    {
        // The player drives whatever car MotorInfoModel reports as selected, at its current
        // upgrades.
        VehicleInfo player = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, MotorInfoModel.GetSelected());
        RaceManager.StartLevel(RaceConfig.GetLevelConfig(levelInfo), player, levelInfo.PlayerArray.Length);
    }

    public override void Back(GameObject button)
    {
        ShowLevelView();
        EnableLevelView();

        Remove();
        DestroyImmediate(this.gameObject);
    }

    public static AbstractController Create(LevelInfo info, UIEventListener.VoidDelegate delShowCarSelect)
    {
        GameObject go = (GameObject)Instantiate(Resources.Load(Constant.RES_VIEW_DETAIL));
        GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
        go.transform.parent = panelRoot.transform.parent;
        go.transform.localPosition = new Vector3(0, 0, 0);
        go.transform.localScale = new Vector3(1f, 1f, 1f);
        go.transform.localEulerAngles = panelRoot.transform.localEulerAngles;

        LevelDetailController controller = go.GetComponent<LevelDetailController>();
        controller.Init(info);
        return controller;
    }
}
