/*
 * Controls the screen shown after a win. Create instantiates the ViewResultAfterWin prefab and
 * passes the ResultInfo to the view through Init. Awake hands the Main and Continue handlers to
 * the view, and Start registers the controller with PushView. Back continues to the level scene
 * only after the view reports that every treasure has been opened.
 */
using UnityEngine;

public class ResultAfterWinController : AbstractController
{
    private ResultAfterWinView resultAfterWinView;
    private UIEventListener.VoidDelegate delBack;

    void Awake()
    {
        resultAfterWinView = GetComponent<ResultAfterWinView>();
        resultAfterWinView.delMain = new UIEventListener.VoidDelegate(ShowMainView);
        // These must exist before Create calls Init, because ResultAfterWinView.Init binds them to
        // its buttons. Instantiate runs this Awake before that call.
        resultAfterWinView.delContinue = new UIEventListener.VoidDelegate(Continue);
    }

    // Use this for initialization
    void Start()
    {
        PushView(this);
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
    }

    void Init(ResultInfo info)
    {
        resultAfterWinView.Init(info);
        // Back depends on delBack, which is assigned only here.
        delBack = new UIEventListener.VoidDelegate(Continue);
    }

    void ShowMainView(GameObject button)
    {
        SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Primary);
    }

    void Continue(GameObject button)
    {
        SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Level);
    }

    public override void Back(GameObject button)
    {
    	// Back does nothing until the opened-treasure count reaches the medal count; with 2
    	// medals, for example, two openings are needed.
    	if(resultAfterWinView.IsTreasureAllOpened())
		{
	        delBack.Invoke(button);		
		}
    }

    public static AbstractController Create(ResultInfo info)
    {
        GameObject prefab = (GameObject)Instantiate(Resources.Load("Prefabs/View/ViewResultAfterWin"));
        prefab.GetComponent<ResultAfterWinController>().Init(info);
        return prefab.GetComponent<ResultAfterWinController>();
    }
}
