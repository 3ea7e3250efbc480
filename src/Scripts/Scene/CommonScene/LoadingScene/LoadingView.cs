/*
 * Drives the race loading screen. Awake sets a fixed caption. Start then shows a random tip, turns
 * on the guide background when the new-guide level is running, and swaps the background picture
 * according to the selected level's map id. RefreshProgress writes whatever percentage the caller
 * passes.
 */
using UnityEngine;

public class LoadingView : AbstractView
{
    public UILabel labelTip;

    public UILabel labelLoading;
    public UILabel labelProgress;
    public AudioClip soundLoading;
    public UITexture BackGround;
    public UITexture BackGroundGuide;
    void Awake()
    {
        labelLoading.text = "Loading...";
    }

    // Use this for initialization
    void Start()
    {
        labelTip.text = TipInfoModel.GetRandomTip();
        LevelInfo level = LevelInfoModel.GetSelected();
        if (RaceConst.IsNewGuideLevel)
        {
            BackGroundGuide.gameObject.SetActive(true);
        }
        // The eight checks are independent and each maps one map id, M01_A through M08_A, to its
        // own picture under Resources/BigPicture. Any other id leaves BackGround.mainTexture as it
        // was.
        if (level.MapId == "M01_A")
        {
            BackGround.mainTexture = Resources.Load("BigPicture/Motor_Loading_03") as Texture;
        }
        if (level.MapId == "M02_A")
        {
            BackGround.mainTexture = Resources.Load("BigPicture/Motor_Loading_04") as Texture;
        }
        if (level.MapId == "M03_A")
        {
            BackGround.mainTexture = Resources.Load("BigPicture/Motor_Loading_06") as Texture;
        }
        if (level.MapId == "M04_A")
        {
            BackGround.mainTexture = Resources.Load("BigPicture/Motor_Loading_05") as Texture;
        }
        if (level.MapId == "M05_A")
        {
            BackGround.mainTexture = Resources.Load("BigPicture/Motor_Loading_01") as Texture;
        }
        if (level.MapId == "M06_A")
        {
            BackGround.mainTexture = Resources.Load("BigPicture/Motor_Loading_07") as Texture;
        }
        if (level.MapId == "M07_A")
        {
            BackGround.mainTexture = Resources.Load("BigPicture/Motor_Loading_02") as Texture;
        }
        if (level.MapId == "M08_A")
        {
            BackGround.mainTexture = Resources.Load("BigPicture/Motor_Loading_08") as Texture;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// The value is shown unclamped with a percent sign, so 42 displays as "42%".
    /// </summary>
    public void RefreshProgress(int progress)
    {
        labelProgress.text = progress + "%";
    }
}
