/*
 * Race HUD mode for coin levels. It shows only the coin condition label with its target. Each
 * Update ticks the left time and rewrites the coin count when it changes.
 */
using UnityEngine;

public class Mode_Coin : RaceUI_Mode
{
    /// <summary>
    /// -1 sentinel so the first Update writes the label; Reset restores it.
    /// </summary>
    private int savedCoins = -1;

    public Mode_Coin(int mode, RaceUI_NGUI raceUI, RaceManager raceMgr, MotorControl motor)
        : base(mode, raceUI, raceMgr, motor)
    {
        raceUI.CoinConsitionLabel.gameObject.SetActive(true);
        raceUI.rankConditionLabel.gameObject.SetActive(false);
        raceUI.TimeConditionLabel.gameObject.SetActive(false);
        raceUI.SurvivalConditionLabel.gameObject.SetActive(false);
        raceUI.ImpactConditionLabel.gameObject.SetActive(false);

        LevelInfo info = RaceManager.levelConfig.info;
        raceUI.coin_redWords.text = info.ConditionPass.ToString();
        raceUI.coin_total.text = "/ " + raceUI.coin_redWords.text;
    }

    public override void Reset()
    {
        base.Reset();
        savedCoins = -1;
    }

    public override void Update(float deltaTime)
    {
        UpdateLeftTime();
        RaceRegister registerInfo = watchMotor.register;
        if (registerInfo.coins != savedCoins)
        {
            savedCoins = registerInfo.coins;
            raceUI.coin_now.text = savedCoins.ToString();
            // The count is red below the target and yellow once the target is reached. With
            // conditionPass 10, 9 coins shows red and 10 shows yellow.
            raceUI.coin_now.color = savedCoins < RaceManager.levelConfig.conditionPass ? Color.red : Color.yellow;
        }
    }
}
