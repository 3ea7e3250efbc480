/*
 * Fills the title and each label from consecutive string ids in Awake. Start then passes delBack
 * to the title bar, after HelpController's Awake has already set delBack during Instantiate.
 */
using UnityEngine;

// 帮助界面
public class HelpView : AbstractView
{
    public TitleBarNormalWidget titleBar;

    // 帮助文字，依次显示 STR_HELP_TABLE1 到 STR_HELP_TABLE3_3
    public UILabel[] labelArray;

    public UIEventListener.VoidDelegate delBack;

    void Awake()
    {
        titleBar.SetTitle(i18n.GetString(StringData.STR_HELP_TITLE));
        for (int i = 0; i < labelArray.Length; i++)
        {
            labelArray[i].text = i18n.GetString(StringData.STR_HELP_TABLE1 + i);
        }
    }

    void Start()
    {
        titleBar.SetDelBack(delBack);
    }
}
