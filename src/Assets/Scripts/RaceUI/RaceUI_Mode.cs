/*
 * Base for the per-mode race logic, holding the HUD, the RaceManager and the watched car.
 * CreateRaceMode picks the subclass from a mode id and returns null for an unknown id.
 * UpdateLeftTime shows the time left under the level's limit, fails the race once the limit is
 * passed, and starts the ten-second countdown near the end.
 */
using UnityEngine;

public class RaceUI_Mode
{
    protected RaceUI_NGUI raceUI;
    protected RaceManager raceMgr;
    protected MotorControl watchMotor;
    protected TenSecondsCountDown tenCountDown;

    public float lastTime;

    private float timeLimit;

    public RaceUI_Mode(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, MotorControl car)
    {

        this.raceUI = raceUI;
        this.raceMgr = raceMgr;
        watchMotor = car;
        tenCountDown = raceUI.label10Sec.GetComponent<TenSecondsCountDown>();
    }

    public virtual void Reset()
    {
        tenCountDown.Hide();
        // Hiding the countdown here lets the activeSelf check in UpdateLeftTime start it again.
        lastTime = 0;
    }

    public virtual void Update(float deltaTime)
    {

    }

    public virtual void NextCheckPoint(bool newLap)
    {
        Debug.Log("RaceUI_Mode: NextCheckPoint");
    }
    protected void UpdateLeftTime()
    {
        RaceRegister reg = watchMotor.register;
        reg.UpdateTotalTime();
        // The check is strictly greater, so reaching the limit exactly still shows 00:00.00
        // instead of failing.
        if (reg.totalTime > RaceManager.levelConfig.timeLimitation)
        {
            raceMgr.Finished(GameConst.RACE_RESULT_FAIL);
            return;
        }

        // Left time is in hundredths: a limit of 60 with 55.5 s used gives 450, shown as 00:04.50.
        int leftSec100 = (int) ((RaceManager.levelConfig.timeLimitation - reg.totalTime) * 100);
        raceUI.labelRaceLeftTime.text = RaceUIBase.FormatSeconds(-1, leftSec100);
        raceUI.labelRaceLeftTime.color = leftSec100 < 0 ? Color.red : Color.white;
        // Below 1000 hundredths the countdown starts at 11, and the activeSelf check keeps it from
        // restarting while its label is shown.
        if (leftSec100 < 1000 && !raceUI.label10Sec.activeSelf)
            tenCountDown.TenCountDown(11);
    }

    public static RaceUI_Mode CreateRaceMode(int mode,RaceUI_NGUI raceUI, RaceManager raceMgr, MotorControl motor)
    {
        if (mode == ModeInfoData.MODE_COIN) return new Mode_Coin(mode, raceUI, raceMgr, motor);
        if (mode == ModeInfoData.MODE_IMPACT) return new Mode_Impact(mode, raceUI, raceMgr, motor);
        if (mode == ModeInfoData.MODE_SURVIVOR) return new Mode_Servival(mode, raceUI, raceMgr, motor);
        if (mode == ModeInfoData.MODE_RANK) return new Mode_Circut(mode, raceUI, raceMgr, motor);
        if (mode == ModeInfoData.MODE_TIME) return new Mode_TimeAttack(mode, raceUI, raceMgr, motor);
        return null;
    }
}
