/*
 * Shows the reward after a win. Init stores the ResultInfo, removes the medal objects that were
 * not earned, credits the whole coin reward to GameSettings at once, and schedules the coin label
 * to count up in stages: rank, then break, then pickup coins. Each stage calls IncreaseCoin to set
 * a new start and target, and Update eases the label between them over DURATION_COIN.
 * IsTreasureAllOpened compares the number of treasures opened with the medal count.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResultAfterWinView : AbstractView
{
    private const float DURATION_COIN = 1f;

    private float elapsed;

    /// <summary>
    /// A non-null value means a count-up is running; Update sets it back to null when the count-up
    /// finishes.
    /// </summary>
    private int? coinStart = null;
    private int coinOffset;
    private int coinFinal;

    private int coinCount;

    private int countCoinStep = -1;
    private ResultInfo resultInfo;

    private int countCoinCurrent;
    private int countCoinTotal;

    private int countTreasureOpened;

    public GameObject panel;
    public UITexture mask;

    public UILabel labelTitle;
    public UILabel labelItemMedal;
    public List<GameObject> medalList;

    public UILabel labelCondition;

    public UILabel labelItemCoin;
    public UILabel labelCoin;

    public GameObject panCoinList;
    public GameObject panTreasure;
    public LabelButtonWidget btnMain;
    public LabelButtonWidget btnContinue;

    public UIEventListener.VoidDelegate delMain;
    public UIEventListener.VoidDelegate delContinue;

    public Constant.VoidVoidDelegate delNormalTreasureAllOpened;

    void Awake()
    {
        labelTitle.text = i18n.GetString(StringData.STR_GET_AWARD_TITLE);
        labelItemMedal.text = i18n.GetString(StringData.STR_GET_MEDAL_HINT);
        labelItemCoin.text = i18n.GetString(StringData.STR_GET_COIN_HINT);
        btnMain.SetLabel(StringData.STR_BTN_GET_AWARD_MAIN);
        btnContinue.SetLabel(i18n.GetString(StringData.STR_BTN_GET_AWARD_CONTINUE));
        // With sound off, each medal's AudioSource is muted rather than removed, so every medal
        // object must carry an AudioSource.
        if (GameSettings.SoundSwitch == 0)
        {
            foreach (GameObject go in medalList)
            {
                go.GetComponent<AudioSource>().volume = 0;
            }
        }
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (coinStart != null)
        {
            elapsed += Time.deltaTime;
            if (elapsed < DURATION_COIN)
            {
                // Eases from coinStart by coinOffset over DURATION_COIN and rounds the result to
                // whole coins.
                labelCoin.text = Mathf.RoundToInt(Easing.Linear(elapsed, (int)coinStart, coinOffset, DURATION_COIN)).ToString();
            }
            else
            {
                // Once the duration has passed, the label snaps to coinFinal so rounding cannot
                // leave it short, and the count-up stops.
                labelCoin.text = coinFinal.ToString();
                elapsed = 0;
                coinStart = null;
            }
        }
    }

    /// <summary>
    /// Call this only after delMain and delContinue have been set, because it binds them to the
    /// buttons at its end.
    /// </summary>
    public void Init(ResultInfo info)
    {
        resultInfo = info;
        UpdateMedal();
        UpdateCoin();
        if(resultInfo.LevelInfo.AwardInfo != null)
        {
        }
        btnMain.SetDelegate(delMain);
        btnContinue.SetDelegate(delContinue);
    }

    private void UpdateMedal()
    {
        int countMedal = resultInfo.CountMedal;
        // Three or more medals remove the condition label. Fewer medals destroy every medal object
        // from index countMedal upward; with 1 medal, for example, only medalList[0] remains.
        if (countMedal >= 3)
        {
            Destroy(labelCondition.gameObject);
        }
        else
        {
            for(int i = countMedal; i < medalList.Count; i++)
            {
                Destroy(medalList[i]);
            }
        }
    }

    private void UpdateCoin()
    {
        int coinRank = resultInfo.CoinRank;
        int coinBreak = resultInfo.CoinBreak;
        int coinPickup = resultInfo.CountCoinPickup;

        countCoinTotal = Mathf.RoundToInt(coinRank + coinBreak + coinPickup);

        // The full total is credited here, before any of it appears in the label.
        GameSettings.AddCountCoin(countCoinTotal);
        // The count-up waits 0.42 s per medal, so 3 medals delay it by 1.26 s and 0 medals do not
        // delay it.
        Invoke("UpdateCoinInvoke", 0.42f * resultInfo.CountMedal);
    }

    protected void UpdateCoinInvoke()
    {
		// Rank coins animate at once. Break coins follow 1 s later, and pickup coins come 1 s
		// after the previous scheduled stage, so with no break coins the pickup stage runs at 1 s
		// rather than 2 s.
		if(resultInfo.CoinRank > 0)
		{
			ShowResultAwardRank();
		}
		
		float interval = 1;
		if(resultInfo.CoinBreak > 0)
		{
			Invoke("ShowResultAwardBreak", interval);
			interval += 1;
		}
		
		if(resultInfo.CountCoinPickup > 0)
		{
			Invoke("ShowResultAwardPickup", interval);
			interval += 1;
		}
    }

    private void UpdateTreasure()
    {
    }

    public bool IsTreasureAllOpened()
    {
		// With zero medals this is true immediately, so Back works right away.
		return countTreasureOpened >= resultInfo.CountMedal;
    }

    private void CheckTreasureAllOpened()
    {
        // Each call counts one opened treasure. Because the check uses >=, every call after the
        // threshold shows the buttons and fires the callback again.
        countTreasureOpened++;
        if (IsTreasureAllOpened())
        {
            btnMain.Show();
            btnContinue.Show();
            if (delNormalTreasureAllOpened != null)
            {
                delNormalTreasureAllOpened.Invoke();
            }
        }
    }

    protected void ShowGift()
    {
        // Invoke finds ShowGiftInvoke by name after 0.2 s, and that method disables both buttons.
        Invoke("ShowGiftInvoke", 0.2f);
    }

    protected void ShowGiftInvoke()
    {
        btnMain.Enabled(false);
        btnContinue.Enabled(false);
    }

    private void ShowResultAwardRank()
    {
        // Rank is always the first stage, so it sets coinCount instead of adding to it.
        coinCount = resultInfo.CoinRank;
        IncreaseCoin();
    }

    protected void ShowResultAwardBreak()
    {
        coinCount += resultInfo.CoinBreak;
        IncreaseCoin();
    }

    protected void ShowResultAwardPickup()
    {
        coinCount += resultInfo.CountCoinPickup;
        IncreaseCoin();
    }

    protected void ShowResultAwardAddition()
    {
        IncreaseCoin();
    }

    /// <summary>
    /// Each stage starts from the previous target. With rank 50 and break 30, for example, the
    /// label counts 0 to 50 and then 50 to 80.
    /// </summary>
    private void IncreaseCoin()
    {
        elapsed = 0;
        coinStart = coinFinal;
        coinFinal = coinCount;
        coinOffset = coinFinal - (int)coinStart;
    }

    public void ShowGuideResultReward(string invokeName)
    {
    }

    protected void ShowGuideResultRewardInvoke()
    {
    }

    protected void ShowGuideResultReward4AssistantInvoke()
    {
    }
}
