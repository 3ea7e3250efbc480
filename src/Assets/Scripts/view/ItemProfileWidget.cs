/*
 * Profile editor for the hero's name and head icon. Start saves the original name and head, fills
 * the input and ticks the toggle whose child sprite matches the saved head. OnNameSubmit cleans
 * and checks the typed name. Back submits the name, refreshes hero info on whichever of CarView or
 * LevelView is on the UI root, then removes and destroys the panel. Callback passes the saved
 * originals to Constant.CheckFirstPersonalChange and refreshes the title bars and the level detail
 * view.
 */
using UnityEngine;

public class ItemProfileWidget : AbstractController
{
    /// <summary>
    /// Captured in Start so Callback can compare the current values against them.
    /// </summary>
    private string nameOriginal;
    private string headOriginal;

    public GameObject BtnBack;
    public UILabel labelName;
    public UIInput inputName;
    public UILabel labelIconHead;
    public GameObject panIconHeadList;

    private void Awake()
    {
        UIEventListener.Get(BtnBack).onClick = Back;

        this.labelName.text = i18n.GetString(350);
        this.labelIconHead.text = i18n.GetString(351);
    }

    public void Start()
    {
        this.nameOriginal = GameSettings.HeroName;
        this.headOriginal = GameSettings.HeroHead;

        inputName.value = GameSettings.HeroName;

        UIToggle[] tempToggleArray = panIconHeadList.GetComponentsInChildren<UIToggle>();
        foreach (UIToggle temp in tempToggleArray)
        {
            // Only the first toggle whose sprite name matches is selected.
            if (GameSettings.HeroHead.Equals(temp.GetComponentInChildren<UISprite>().spriteName))
            {
                temp.value = true;
                break;
            }
        }
    }

    public void OnNameSubmit()
    {
        // Symbols are stripped before validation. An empty or rejected name puts the saved name
        // back in the input.
        string name = NGUIText.StripSymbols(inputName.value);
        if (!string.IsNullOrEmpty(name) && InvalidNames.isValidName(name))
        {
            // Longer names are cut to 8 characters, so a 10-character name keeps its first 8, and
            // the input shows the cut value.
            if(name.Length > 8)
            {
                name = name.Substring(0, 8);
                inputName.value = name;
            }
            GameSettings.HeroName = name;
        }
        else
        {
            inputName.value = GameSettings.HeroName;
        }
    }

    public void Init()
    {
    }

    public void Callback()
    { 
        Constant.CheckFirstPersonalChange(nameOriginal, headOriginal);

        GameObject[] list = GameObject.FindGameObjectsWithTag("TitleBarInfo");
        if (null != list && list.Length > 0)
        {
            foreach (GameObject temp in list)
            {
                temp.GetComponent<TitleBarInfoWidget>().UpdateHeroInfo(null);
            }

            // The level detail view is refreshed only when at least one title bar was found.
            GameObject viewLevelDetail = GameObject.FindGameObjectWithTag("ViewLevelDetail");
            if (null != viewLevelDetail)
            {
                viewLevelDetail.GetComponent<LevelDetailView>().UpdateHeroInfo();
            }
        }
    }

    override public void Back(GameObject button)
    {
        OnNameSubmit();

        GameObject uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
        if (null != uiRoot)
        {
            // Which view gets refreshed depends on which of the two components is missing from the
            // root.
            if (null == uiRoot.GetComponent<LevelView>())
            {
                uiRoot.GetComponent<CarView>().UpdateHeroInfo();
            }

            if (null == uiRoot.GetComponent<CarView>())
            {
                uiRoot.GetComponent<LevelView>().UpdateHeroInfo();
            }
        }
       

        // Submits the name before refreshing the views, so they show the new name.
        Remove();
        DestroyImmediate(this.gameObject);
    }

    public static ItemProfileWidget Create(GameObject parent)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/View/ItemProfile"));
        GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");

        // The panel is parented beside PanelRoot rather than under the given parent, which only
        // supplies the rotation.
        go.transform.parent = panelRoot.transform.parent;
        go.transform.localPosition = new Vector3(0, 40, 0);
        go.transform.localScale = new Vector3(2.2f, 2.2f, 1f);
        go.transform.localEulerAngles = parent.transform.localEulerAngles;
        return go.GetComponent<ItemProfileWidget>();
    }  
}
