/*
 * Race HUD mode that shows the watched motor's placing against the pass rank. The constructor
 * shows only the rank condition label and fills in the target and player count. Each Update
 * rewrites the placing label only when the register's standing changes.
 */
using UnityEngine;

public class Mode_Circut : RaceUI_Mode
{
    bool showStanding = false;			// 我是否显示名次,  singleplayer模式下不显示
    /// <summary>
    /// Last standing written to the label. -1 makes the first Update refresh it, and Reset sets it
    /// back.
    /// </summary>
    int standing = -1;
	
    public Mode_Circut(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, MotorControl motor)
        : base(mode, raceUI, raceMgr, motor)
    {
        showStanding = true;
        raceUI.rankConditionLabel.gameObject.SetActive(true);
        raceUI.TimeConditionLabel.gameObject.SetActive(false);
        raceUI.SurvivalConditionLabel.gameObject.SetActive(false);
        raceUI.ImpactConditionLabel.gameObject.SetActive(false);
        raceUI.CoinConsitionLabel.gameObject.SetActive(false);

        LevelInfo info = RaceManager.levelConfig.info;
        raceUI.rank_redWords.text = string.Format(i18n.GetString((int)ResourceConst.String.String18), info.ConditionPass).Trim();
        if (showStanding)
        {
            raceUI.rank_mingcitotal.text = "/" + raceMgr.PlayerCount;
        }
    }

    public override void Reset()
    {
        base.Reset();
        standing = -1;
    }

    public override void Update(float deltaTime)
    {
        if (showStanding)
        {
            RaceRegister register = watchMotor.register;
            if (standing != register.standing)
            {
                standing = register.standing;
                raceUI.rank_mingci.text = (standing + 1).ToString();
                // standing is zero-based. With conditionPass 3, standing 2 shows "3" in yellow and
                // standing 3 shows "4" in red.
                raceUI.rank_mingci.color = standing < RaceManager.levelConfig.conditionPass ? Color.yellow : Color.red;
            }
        }
    }
}
