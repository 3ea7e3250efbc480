/*
 * Race HUD mode for drift levels. The constructor zeroes the coin label and writes the pass target
 * into the position label, and Update ticks the left time.
 */
using UnityEngine;

public class Mode_Drift : RaceUI_Mode
{
    private int savedDrift = -1;

    public Mode_Drift(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, MotorControl motor)
        : base(mode, raceUI, raceMgr, motor)
    {
        raceUI.labelCoin.text = "0";
        raceUI.labelPosition.text = "/  " + RaceManager.levelConfig.conditionPass;
    }

    public override void Reset()
    {
        base.Reset();
        savedDrift = -1;
    }

    public override void Update(float deltaTime)
    {
        UpdateLeftTime();
        RaceRegister registerInfo = watchMotor.register;
    }
}
