/*
 * Race HUD mode for timed levels. It shows only the time condition label and counts lastTime down
 * each frame. It fails the race once the register's total time passes the level's time limit, and
 * it starts the ten-second countdown as that limit nears.
 */
using UnityEngine;

public class Mode_TimeAttack : RaceUI_Mode
{
    public float[] conditionTime;

    private bool newLap = false;

    public Mode_TimeAttack(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, MotorControl motor)
        : base(mode, raceUI, raceMgr, motor)
    {
        raceUI.TimeConditionLabel.gameObject.SetActive(true);
        raceUI.ImpactConditionLabel.gameObject.SetActive(false);
        raceUI.CoinConsitionLabel.gameObject.SetActive(false);
        raceUI.rankConditionLabel.gameObject.SetActive(false);
        raceUI.SurvivalConditionLabel.gameObject.SetActive(false);

        LevelInfo info = RaceManager.levelConfig.info;
        raceUI.time_redWords.text = info.ConditionPass.ToString() + "s";
        raceUI.time.text = RaceUIBase.FormatSeconds(-1, info.ConditionPass * 100);

        lastTime = info.ConditionPass;//计时模式为倒计时，所以需要加上限时
    }

    public override void Reset()
    {
        base.Reset();
        lastTime = RaceManager.levelConfig.timeLimitation;
    }

    public override void Update(float deltaTime)
    {
        RaceRegister register = watchMotor.register;
        register.UpdateTotalTime();
        lastTime -= Time.deltaTime;
        // FormatSeconds is passed hundredths here, so 12.34 seconds left becomes 1234.
        raceUI.time.text = RaceUIBase.FormatSeconds(-1, (int)(lastTime * 100));
        if (register.totalTime > RaceManager.levelConfig.timeLimitation)
        {
            raceMgr.Finished(GameConst.RACE_RESULT_FAIL);
        }

        // 倒计时
        if (RaceManager.levelConfig.timeLimitation - register.totalTime <= 10.0f)
        {
            // Called on every frame once ten or fewer seconds of the limit remain, for example a
            // limit of 60 with a total of 50.5.
            tenCountDown.TenCountDown(ResourceConst.Texture.IMAGE_COUNT_10);
        }
    }
}
