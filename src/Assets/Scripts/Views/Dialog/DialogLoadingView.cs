using UnityEngine;

/// <summary>
/// 载入提示页视图.
/// </summary>
public class DialogLoadingView : AbstractView
{
    /// <summary>
    /// 文字标签.
    /// </summary>
    public UILabel content;
    /// <summary>
    /// 加载图标.
    /// </summary>
    public UISprite iconLoading;

    //---------------------------------------------------------------------------------------
    /// <summary>
    /// Inits the text.
    /// </summary>
    /// <param name="msg">Message.</param>
    public void Init(string msg)
    {
        content.text = msg;
    }

    //---------------------------------------------------------------------------------------
    private void Start()
    {

    }
    //---------------------------------------------------------------------------------------
    private void FixedUpdate()
    {
        iconLoading.gameObject.transform.Rotate(0f, 0f, -1f);
    }
}
