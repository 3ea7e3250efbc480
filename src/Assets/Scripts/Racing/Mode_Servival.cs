/*
 * Runs the survival race each frame. The race fails once the hero's total time passes the level's
 * timeLimitation. While more than three racers remain, a countdown removes one racer each time it
 * runs out, failing the race when the removed one is the hero. It also keeps the countdown label,
 * the hero's coloured standing and the racer total current, using watchMotor, lastTime and
 * tenCountDown from the RaceUI_Mode base.
 */
using UnityEngine;

public class Mode_Servival : RaceUI_Mode
{
    private float showAdd = -100;
    /// <summary>
    /// Seconds until the first elimination, 31; Reset restores it, while later rounds restart from
    /// timeLenth.
    /// </summary>
    public float curTime = 5 + 26;
    public float timeLenth = 15 + 1;      //  5 + 11 秒 保垫
    /// <summary>
    /// Cached zero-based standing; -1 matches no standing, so the first Update always writes the
    /// label.
    /// </summary>
    private int standing = -1;
    private bool showStanding = true;			// 我是否显示名次
    private int playerCount = -1;

    public Mode_Servival(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, MotorControl motor)
        : base(mode, raceUI, raceMgr, motor)
    {
        showStanding = true;                 //修改为显示
        raceUI.SurvivalConditionLabel.gameObject.SetActive(true);
        raceUI.ImpactConditionLabel.gameObject.SetActive(false);
        raceUI.CoinConsitionLabel.gameObject.SetActive(false);
        raceUI.rankConditionLabel.gameObject.SetActive(false);
        raceUI.TimeConditionLabel.gameObject.SetActive(false);

        raceUI.survival_redWords.text = "30 s";
        if (showStanding)
        {
            raceUI.survival_mingcitotal.text = "/" + raceMgr.PlayerCount.ToString();
        }
        // Cached racer count; the elimination check reads this copy, not raceMgr.PlayerCount
        // directly.
        playerCount = raceMgr.PlayerCount;
    }

    public override void Reset()
    {
        base.Reset();
        curTime = 5 + 26;
    }

    public override void Update(float deltaTime)
    {
        UpdateLeftTime();
        RaceRegister register = watchMotor.register;
        register.UpdateTotalTime();
        if (register.totalTime > RaceManager.levelConfig.timeLimitation)
        {
            raceMgr.Finished(GameConst.RACE_RESULT_FAIL);
        }

        // Elimination runs only while the cached count is above 3. Starting with 6 racers, three
        // are removed, the first just after 31 s and the rest about every 16 s, and the label then
        // shows ∞.
        if (playerCount > 3)
        {
            if (curTime >= 0)
            {
                curTime -= deltaTime;                //curTime > 0 减时间
            }
            else        //    curTime==0              淘汰人
            {
                MotorControl mControl = raceMgr.RemoveMotor();
                if (mControl.isHero)
                {
                    raceMgr.Finished(GameConst.RACE_RESULT_FAIL);
                }
                curTime = timeLenth;
            }
            //显示淘汰时间
            if (curTime >= 0 && lastTime != curTime)
            {
                // The label shows whole seconds, so 12.7 becomes 12; when it reaches 5 the
                // five-second countdown starts unless label10Sec is already active.
                lastTime = (int)curTime;
                raceUI.survival_redWords.text = lastTime.ToString() + " s";
                if (lastTime == 5 && !raceUI.label10Sec.activeSelf)
                {
                    tenCountDown.TenCountDown(ResourceConst.Texture.IMAGE_COUNT_5);
                }
            }
        }
        else
        {
            raceUI.survival_redWords.text = "∞ s";
        }
        if (showStanding)
        {
            if (standing != register.standing)
            {
                standing = register.standing;
                raceUI.survival_mingci.text = (standing + 1).ToString();
                // With 6 racers, 1st to 3rd show yellow, 4th and 5th white and 6th red; with 3 or
                // fewer racers last place stays yellow.
                if (standing + 1 == playerCount && (standing + 1) > 3)
                {
                    raceUI.survival_mingci.color = Color.red;
                }
                else if ((standing + 1) <= 3)
                {
                    raceUI.survival_mingci.color = Color.yellow;
                }
                else
                {
                    raceUI.survival_mingci.color = Color.white;
                }
            }
            // Also refreshes the cached count that the elimination check reads on the next frame.
            if (playerCount != raceMgr.PlayerCount)
            {
                playerCount = raceMgr.PlayerCount;
                raceUI.survival_mingcitotal.text = "/ " + playerCount.ToString();
            }
        }


    }
}
