/*
 * Drives the pre-race panel that introduces the level's game mode. Start fills the title,
 * condition text, icons and advert art from RaceManager.levelConfig.mode, and wires five item
 * buttons that each light one particle and one tip. Update advances a real-time clock, passTime,
 * and feeds it to the colour and transform animations. The clock stops advancing between 2.2 and
 * 5.0 seconds until Skip pushes it past that window. Setup registers the skip callback and the
 * static instance, and Suspend and Continue pause and resume the clock.
 */
using UnityEngine;

public class RaceUI_ModeInfo : MonoBehaviour
{
#region variables

	private const int SUG_INDEX = 3;
	
	/// <summary>
	/// Five tip objects; each item button shows exactly one of them and hides the other four.
	/// </summary>
	public GameObject TipDaoJu1, TipDaoJu2, TipDaoJu3, TipDaoJu4, TipDaoJu5;
	
	public GameObject Guide;
	public GameObject Suggest;
	public GameObject AD;
	
	public UILabel Label;
	public UISprite BG;
	public UISprite ImgRoadGuide;
	public GameObject DaoJu;
	public UILabel TiShi;
	public GameObject ConditionGuide;
	public UILabel Clicktip;
	
	public GameObject rootPanel;

	public UISprite texMode;
	public UILabel labelModeTip;
	public UISprite imgTitle;
	public UILabel labelTitle;
	public UILabel labelCodition;
	public UILabel labelSuggest;
	public UISprite spriteSuggest;
	
	public UISprite ADIMAGE;
	public UILabel ADTILLE;
	
	public GameObject btnHide;
	public GameObject btnSkip;
	
	public GameObject btnSuper;
	public GameObject btnBullet;
	public GameObject btnNitro;
	public GameObject btnMagnet;
	public GameObject btnAttack;
	
	public AnimationTransform[] animationTransforms;
	public AnimationColor[] animationColors;	
	
	private string strCodition;
	private string strSuggest;
	private string spriteSuggestName;
	private RaceConst.RandomProperty propType;
	
	/// <summary>
	/// Real-time stamp of the previous measured frame, used to compute deltaTime.
	/// </summary>
	private float lastTime;
	/// <summary>
	/// Seconds of animation time fed to the animations; it only grows while it is outside the 2.2
	/// to 5.0 hold window.
	/// </summary>
	private float passTime;
	private float deltaTime;
	/// <summary>
	/// When true, Update stops advancing the clock, though the skip buttons are still re-shown.
	/// </summary>
	private bool suspended;
	
	/// <summary>
	/// Callback stored by Setup and called with null by Skip.
	/// </summary>
	private UIEventListener.VoidDelegate handler;
	
	[HideInInspector]
	public bool aninmationFinished;
	/// <summary>
	/// Indexed to match the buttons: 0 Super, 1 DaoDan, 2 Nitro, 3 Magnet, 4 Attack. If the array
	/// is shorter, the matching button lights no particle.
	/// </summary>
	public GameObject[] Particle;
	
#endregion
	
	/// <summary>
	/// Set by Setup and cleared by OnDestroy.
	/// </summary>
	public static RaceUI_ModeInfo instance;
	
	void Start()
	{
        UIEventListener.Get(btnSuper).onClick = Super;
        UIEventListener.Get(btnBullet).onClick = DaoDan;
        UIEventListener.Get(btnNitro).onClick = Nitro;
        UIEventListener.Get(btnMagnet).onClick = Magnet;
        UIEventListener.Get(btnAttack).onClick = Attack;

        // Time.realtimeSinceStartup ignores Time.timeScale, so the intro animates even while game
        // time is paused.
        lastTime = Time.realtimeSinceStartup;
		passTime = 0;
		string iconSpName = null;
		// Modes other than these five leave strCodition and iconSpName null, so the condition
		// label and mode icon receive null.
		switch(RaceManager.levelConfig.mode)
		{
		case ModeInfoData.MODE_COIN:
			strCodition = string.Format(i18n.GetString(StringData.STR_GAME_MODE_COIN_DESC), RaceManager.levelConfig.conditionPass);
			propType = RaceConst.RandomProperty.MANGENT;
			iconSpName = "Motor_Ico_Level03";
			spriteSuggest.spriteName = "Motor_Race_08";
			labelSuggest.text = i18n.GetString(StringData.STR_ITEM_MAGNET);
			ADIMAGE.spriteName = "Loading_01";
			ADTILLE.text = i18n.GetString(StringData.STR_RACEMODEINFO_TILLE_01);
			
			TipDaoJu1.SetActive(false);
			Clicktip.gameObject.SetActive(false);
			DaoJu.SetActive(false);
			ImgRoadGuide.gameObject.SetActive(false);
            
			break;
		case ModeInfoData.MODE_IMPACT:
			strCodition = string.Format(i18n.GetString(StringData.STR_GAME_MODE_IMPACT_DESC), RaceManager.levelConfig.conditionPass);
			propType = RaceConst.RandomProperty.POWER;
			spriteSuggest.spriteName = "Motor_Race_10";
			labelSuggest.text = i18n.GetString(StringData.STR_ITEM_DASH);
			iconSpName = "Motor_Ico_Level05";
			ADIMAGE.spriteName = "Loading_02";
			ADTILLE.text = i18n.GetString(StringData.STR_RACEMODEINFO_TILLE_02);
			
			TipDaoJu1.SetActive(false);
			Clicktip.gameObject.SetActive(false);
			DaoJu.SetActive(false);
			ImgRoadGuide.gameObject.SetActive(false);
			
			break;
		case ModeInfoData.MODE_SURVIVOR:
			strCodition = string.Format(i18n.GetString(StringData.STR_GAME_MODE_SURVIVOR_DESC), RaceManager.levelConfig.conditionPass);
			propType = RaceConst.RandomProperty.POWER;
			spriteSuggest.spriteName = "Motor_Race_10";
			iconSpName = "Motor_Ico_Level04"; 
			labelSuggest.text = i18n.GetString(StringData.STR_ITEM_DASH);
			ADIMAGE.spriteName = "Loading_02";
			ADTILLE.text = i18n.GetString(StringData.STR_RACEMODEINFO_TILLE_02);
			
			TipDaoJu1.SetActive(false);
			Clicktip.gameObject.SetActive(false);
			DaoJu.SetActive(false);
			ImgRoadGuide.gameObject.SetActive(false);
			
			break;
		case ModeInfoData.MODE_RANK:
			strCodition = string.Format(i18n.GetString(StringData.STR_GAME_MODE_RANK_DESC), RaceManager.levelConfig.conditionPass);
			propType = RaceConst.RandomProperty.NITRO;
			spriteSuggest.spriteName = "Motor_Race_07";
			iconSpName = "Motor_Ico_Level01";
			labelSuggest.text = i18n.GetString(StringData.STR_ITEM_N2O);
			ADIMAGE.spriteName = "Loading_03";
			ADTILLE.text = i18n.GetString(StringData.STR_RACEMODEINFO_TILLE_03);
			
			TipDaoJu1.SetActive(false);
			Clicktip.gameObject.SetActive(false);
			DaoJu.SetActive(false);
			ImgRoadGuide.gameObject.SetActive(false);
			
			break;
		case ModeInfoData.MODE_TIME:
			// The guide level shows the Guide block and hides Suggest, AD and the mode tip.
			// strCodition and iconSpName stay null here.
			if( RaceConst.IsNewGuideLevel )
		    {
			    ADIMAGE.spriteName = "Motor_Race_07";
			    ADTILLE.text = i18n.GetString(StringData.STR_RACEMODEINFO_TILLE_03);
			    
			    Guide.SetActive(true);
			    Suggest.SetActive(false);
			    AD.SetActive(false);
			    texMode.gameObject.SetActive(false);
			    ImgRoadGuide.gameObject.SetActive(true);
			    DaoJu.SetActive(true);
			    TiShi.gameObject.SetActive(true);
			    labelModeTip.gameObject.SetActive(false);
			    ConditionGuide.SetActive(true);
			    Clicktip.gameObject.SetActive(true);
		    }
		    else
		    {
			    Clicktip.gameObject.SetActive(false);
			    TipDaoJu1.SetActive(false);
			    DaoJu.SetActive(false);
			    ImgRoadGuide.gameObject.SetActive(false);
			    
			    // Time mode passes conditionPass through Utils.convertTime2String instead of
			    // formatting the raw number as the other modes do.
			    strCodition = string.Format(i18n.GetString(StringData.STR_GAME_MODE_TIME_DESC), Utils.convertTime2String(RaceManager.levelConfig.conditionPass));
			    propType = RaceConst.RandomProperty.NITRO;
			    spriteSuggest.spriteName = "Motor_Race_07";
			    iconSpName = "Motor_Ico_Level02";
			    labelSuggest.text = i18n.GetString(StringData.STR_ITEM_N2O);
			    
			    ADIMAGE.spriteName = "Loading_03";
			    ADTILLE.text = i18n.GetString(StringData.STR_RACEMODEINFO_TILLE_03);
		    }
			break;
		}
		
		// mode is used directly as an index into raceModeIcons, so it must be within that array's
		// range.
		imgTitle.spriteName = RaceConst.raceModeIcons[RaceManager.levelConfig.mode];
		labelTitle.text = RaceConst.GetRaceModeName(RaceManager.levelConfig.mode);
		
		labelCodition.text = strCodition;
		labelModeTip.text = i18n.GetString(121); // race tip
		texMode.spriteName = iconSpName;
		
		// ShowPanel becomes the callback of the first transform animation, which is the only
		// animation that reveals the root panel.
		animationTransforms[0].handler = ShowPanel;
	}
	
    /// <summary>
    /// Each item button runs the same pattern with its own index, activating only the matching
    /// particle and tip. Clicking repeatedly just reapplies the same state.
    /// </summary>
    void Super(GameObject button)
    {
        for (int i = 0; i < Particle.Length; i++)
        {
            if (i == 0)
            {
                Particle[0].gameObject.SetActive(true);
            }
            else
            {
                Particle[i].gameObject.SetActive(false);
            }
        }

        TipDaoJu1.SetActive(true);
        TipDaoJu2.SetActive(false);
        TipDaoJu3.SetActive(false);
        TipDaoJu4.SetActive(false);
        TipDaoJu5.SetActive(false);
    }

    public void DaoDan(GameObject button)
    {
        for (int i = 0; i < Particle.Length; i++)
        {
            if (i == 1)
            {
                Particle[1].gameObject.SetActive(true);
            }
            else
            {
                Particle[i].gameObject.SetActive(false);
            }
        }

        TipDaoJu1.SetActive(false);
        TipDaoJu2.SetActive(true);
        TipDaoJu3.SetActive(false);
        TipDaoJu4.SetActive(false);
        TipDaoJu5.SetActive(false);
    }

    public void Nitro(GameObject button)
    {
        for (int i = 0; i < Particle.Length; i++)
        {
            if (i == 2)
            {
                Particle[2].gameObject.SetActive(true);
            }
            else
            {
                Particle[i].gameObject.SetActive(false);
            }
        }
        TipDaoJu1.SetActive(false);
        TipDaoJu2.SetActive(false);
        TipDaoJu3.SetActive(true);
        TipDaoJu4.SetActive(false);
        TipDaoJu5.SetActive(false);
    }

    public void Magnet(GameObject button)
    {
        for (int i = 0; i < Particle.Length; i++)
        {
            if (i == 3)
            {
                Particle[3].gameObject.SetActive(true);
            }
            else
            {
                Particle[i].gameObject.SetActive(false);
            }
        }
        TipDaoJu1.SetActive(false);
        TipDaoJu2.SetActive(false);
        TipDaoJu3.SetActive(false);
        TipDaoJu4.SetActive(true);
        TipDaoJu5.SetActive(false);
    }

    public void Attack(GameObject button)
    {
        for (int i = 0; i < Particle.Length; i++)
        {
            if (i == 4)
            {
                Particle[4].gameObject.SetActive(true);
            }
            else
            {
                Particle[i].gameObject.SetActive(false);
            }
        }

        TipDaoJu1.SetActive(false);
        TipDaoJu2.SetActive(false);
        TipDaoJu3.SetActive(false);
        TipDaoJu4.SetActive(false);        
        TipDaoJu5.SetActive(true);
    }

    /// <summary>
    /// With state false, ShowPanel activates rootPanel. With state true, it marks the intro
    /// animation as finished.
    /// </summary>
    public void ShowPanel(GameObject go, bool state)
    {
        if (!state)
        {
            rootPanel.SetActive(true);
        }
        else
        {
            bool isFirstRaceOfMode = GameSettings.GetFirstRaceOfMode(RaceManager.levelConfig.mode);

            aninmationFinished = true;
        }
    }
	
	/// <summary>
	/// Update re-shows both buttons on its next frame whenever either is inactive, so hiding them
	/// here lasts at most one frame.
	/// </summary>
	public void EnableSkipButton(bool show)
	{
		btnHide.SetActive(show);
		btnSkip.SetActive(show);
	}
	
	/// <summary>
	/// The collider is disabled first so further clicks on the skip button do nothing.
	/// </summary>
	public void Skip()
	{
		btnSkip.GetComponent<BoxCollider>().enabled = false;
		// 5.5 lies beyond the 2.2 to 5.0 hold window, so Update resumes the animations from 5.5
		// onward instead of staying frozen.
		passTime = 5.5f;
		btnHide.SetActive(false);
		btnSkip.SetActive(false);
		
		if( this.handler != null )
            this.handler(null);
	}
	
	/// <summary>
	/// Stores the skip choice for the current mode in GameSettings, then skips the intro.
	/// </summary>
	public void NotShowAgain()
	{
		GameSettings.SetSkipModeIntroduce(RaceManager.levelConfig.mode, true);
		
		Skip();
	}

    /// <summary>
    /// Should run before the intro is skipped. Otherwise handler is null, Skip calls nothing, and
    /// instance stays null.
    /// </summary>
    public void Setup(UIEventListener.VoidDelegate showHandler)
    {
        this.handler = showHandler;
        instance = this;
		aninmationFinished = false;
    }

    /// <summary>
    /// Clears the first-race flag for this mode when the panel is destroyed, so later races of the
    /// mode are no longer treated as the first.
    /// </summary>
    void OnDestroy()
    {
        instance = null;

        GameSettings.SetFirstRaceOfMode(RaceManager.levelConfig.mode, false);
    }

    void Update()
    {
        // Runs before the suspend check, so the buttons are restored even while suspended.
        if (!btnSkip.activeSelf || !btnHide.activeSelf)
        { 
            btnSkip.SetActive(true);
            btnHide.SetActive(true);
        }

        if (suspended) {
			return;
		}

        deltaTime = Time.realtimeSinceStartup - lastTime;
		// Adding deltaTime is the same as setting lastTime to the current real time.
		lastTime += deltaTime;

        // A frame longer than 0.2 s, such as a hitch, is dropped without advancing passTime.
        // lastTime has already moved on, so the next frame measures from now.
        if (deltaTime > 0.2f)
        {
            return;
        }

        // Example: at passTime 2.19 with a 0.016 s frame, passTime becomes 2.206. On the next
        // frame the test fails, so the animations freeze there. In this class only Skip moves
        // passTime past 5.0 again.
        if (passTime < 2.2f || passTime > 5.0f)
        {
            passTime += deltaTime;

            for (int i = 0; i < animationColors.Length; ++i)
            {
                animationColors[i].Update(passTime);
            }

            for (int i = 0; i < animationTransforms.Length; ++i)
            {
                animationTransforms[i].Update(passTime);
            }
        }

   }
	
	/// <summary>
	/// Stops the clock, but Update still re-shows the skip buttons.
	/// </summary>
	public void Suspend()
	{
		suspended = true;
	}
	
	public void Continue()
	{
		suspended = false;
		// Resetting lastTime keeps the paused interval out of the next deltaTime, so the animation
		// continues from where it stopped.
		lastTime = Time.realtimeSinceStartup;
	}
}
