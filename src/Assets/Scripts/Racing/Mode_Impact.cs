/*
 * Race HUD mode for levels scored by destroyed cars. It shows only the impact condition label with
 * its target. Each Update ticks the left time and rewrites the destroyed-car count when it
 * changes.
 */
using UnityEngine;

public class Mode_Impact : RaceUI_Mode
{
    /// <summary>
    /// -1 makes the first Update write the count, and Reset restores it.
    /// </summary>
    private int savedDestroyCars = -1;

    public Mode_Impact(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, MotorControl motor)
        : base(mode, raceUI, raceMgr, motor)
    {
        raceUI.ImpactConditionLabel.gameObject.SetActive(true);
        raceUI.CoinConsitionLabel.gameObject.SetActive(false);
        raceUI.rankConditionLabel.gameObject.SetActive(false);
        raceUI.TimeConditionLabel.gameObject.SetActive(false);
        raceUI.SurvivalConditionLabel.gameObject.SetActive(false);

        LevelInfo info = RaceManager.levelConfig.info;
        raceUI.impact_redWords.text = info.ConditionPass.ToString();
        raceUI.impact_total.text = "/ " + raceUI.impact_redWords.text;
    }

    public override void Reset()
    {
        base.Reset();
        savedDestroyCars = -1;
    }

    public override void Update(float deltaTime)
    {
        UpdateLeftTime();
        RaceRegister registerInfo = watchMotor.register;
        if (savedDestroyCars != registerInfo.destoryCars)
        {
            savedDestroyCars = registerInfo.destoryCars;
            raceUI.impact_now.text = savedDestroyCars.ToString();
            // The count turns yellow once it reaches conditionPass. For example, 4 of 5 shows red
            // and 5 of 5 shows yellow.
            raceUI.impact_now.color = savedDestroyCars < RaceManager.levelConfig.conditionPass ? Color.red : Color.yellow;
        }
    }
}
