/*
 * Runs a four-step tutorial on the car screen on top of AbstractGuide. Init registers Step01 to
 * Step04 in guideList and runs the first. Each of the first three steps prints an assistant chat
 * line, schedules its matching *Invoke method by name after the chat's duration (SpeedUpChatMsg
 * gets the same name), and then waits for a tap on the mask or a guided button. That handler
 * clears its hooks and calls NextStep. Step01 repeats once per message id in
 * CHAT_MSG_ARRAY_STEP01. Step04 guides one press of the accele upgrade button, then records the
 * guide as finished and removes itself.
 */
using System.Collections.Generic;

public class SimpleCarGuide : AbstractGuide
{
	private CarView carView;
	/// <summary>
	/// stepOf01 indexes CHAT_MSG_ARRAY_STEP01; stepOf04Accele counts guided upgrade presses.
	/// </summary>
	private int stepOf01;
	private int stepOf04Accele;
	private int stepOf07;
	private int stepOf08;
	
	private CarUpgradeView carUpgradeView;
	
	/// <summary>
	/// String ids shown in order by Step01; the array length sets how many mask taps Step01 needs.
	/// </summary>
	private static int[] CHAT_MSG_ARRAY_STEP01 = new int[]{297, 298};
	
	private void Awake()
	{
	}
	
	public void Init(CarView carView)
	{
		this.carView = carView;
		InheritComponent(base.GetComponent<AbstractGuide>(), SkipSimple);
		step = 0;
		guideList = new BetterList<Constant.VoidVoidDelegate>();
		guideList.Add(Step01);
		guideList.Add(Step02);
		guideList.Add(Step03);
		guideList.Add(Step04);
		// Runs step 0 at once; the order of the Add calls is the tutorial order.
		guideList[step]();
	}
	
	public static void Create(UnityEngine.GameObject parent, int depth, CarView carView)
	{
		UnityEngine.GameObject objItem = AbstractGuide.Create(parent, depth);
		objItem.AddComponent<SimpleCarGuide>();
		// Init must run right after AddComponent, since every step reads carView.
		objItem.GetComponent<SimpleCarGuide>().Init(carView);
	}
	
	// æµ‹è¯•æé–¨å›¾é—¨
	private void Step01()
	{
		// The widget is created lazily in each step, so whichever step runs first builds it.
		if (null == assistantWidget)
		{
			assistantWidget = ItemAssistantWidget.Create(base.gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
		}
		// æ‰“å¼€åŠ©æ‰‹é€»è¾‘å¯¹è¯
		float time = assistantWidget.PrintChat(i18n.GetString(CHAT_MSG_ARRAY_STEP01[stepOf01]), true);
		// Invoke finds the method by name, so the string must match Step01Invoke.
		this.Invoke("Step01Invoke", time);
		SpeedUpChatMsg("Step01Invoke");
	}
	
	protected void Step01Invoke()
	{
		this.SetMaskDelegate(Step01Event);
		this.SetLabelTip(i18n.GetString(304));
	}
	
	private void Step01Event(UnityEngine.GameObject button)
	{
		// æ‰“æ–­ç”¨æˆ·æ“ä½œ
		stepOf01++;
		this.SetMaskDelegate(null);
		this.SetLabelTip(null);
		// With two ids: the first tap sets stepOf01 to 1 and reprints with id 298; the second tap
		// sets it to 2 and moves on.
		if (stepOf01 >= CHAT_MSG_ARRAY_STEP01.Length)
		{
			this.NextStep();
		}
		else
		{
			Step01();
		}
	}
	
	private void Step02()
	{
		if (null == assistantWidget)
		{
			assistantWidget = ItemAssistantWidget.Create(base.gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
		}
		float time = assistantWidget.PrintChat(i18n.GetString(299), false);
		this.Invoke("Step02Invoke", time);
		SpeedUpChatMsg("Step02Invoke");
	}
	
	protected void Step02Invoke()
	{
		carView.btnUpgrade.ShowGuide(null, mask.depth, 2, 313, Step02Event);
	}
	
	private void Step02Event(UnityEngine.GameObject button)
	{
		// The view is re-enabled and the guide hidden before the click handler is removed and the
		// step advances.
		carView.EnableView();
		// è§£æžé®ç½©
		carView.btnUpgrade.HideGuide(null, mask.depth);
		// æ‰“æ–­ç”¨æˆ·æ“ä½œ
		carView.btnUpgrade.DelClick(button);
		// Complete the step.
		this.NextStep();
	}

	private void Step03()
	{
		if (null == assistantWidget)
		{
			assistantWidget = ItemAssistantWidget.Create(base.gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
		}
		// æ‹–æ‹½æç¤º
		float time = assistantWidget.PrintChat(i18n.GetString(300), false);
		this.Invoke("Step03Invoke", time);
		SpeedUpChatMsg("Step03Invoke");
	}
	
	protected void Step03Invoke()
	{
		this.SetMaskDelegate(Step03Event);
		UnityEngine.Debug.Log(i18n.GetString(304));
		this.SetLabelTip(i18n.GetString(304));
	}
	
	private void Step03Event(UnityEngine.GameObject button)
	{
		// æ‰“æ–­ç”¨æˆ·æ“ä½œ
		this.SetMaskDelegate(null);
		this.SetLabelTip(null);
		// Complete the step.
		this.NextStep();
	}
	
	private void Step04()
	{
		// Read when the step runs, so it uses whatever upgrade object carView holds at that
		// moment.
		carUpgradeView = carView.ObjCarUpgrade.GetComponent<CarUpgradeView>();
		UnityEngine.Debug.Log(carUpgradeView);
		if (null == assistantWidget)
		{
			assistantWidget = ItemAssistantWidget.Create(base.gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
		}
		assistantWidget.HideChat();
		// çœ‹çœ‹è¿™è¾†è½¦ï¼Œä¸‹é¢è¿˜æœ‰éšè—å±žæ€§ï¼Œä½ å‡¡æå‡å®ƒé…ä»¶çš„ç­‰çº§ï¼Œå°±èƒ½æ¿€æ´»éšè—çš„å±žæ€§ã€‚
		// ç”µæµä¸Žä»Žç”µæµçš„å‡çº§æäº•æ˜¯ä¸€æ ·
		stepOf04Accele = 0;
		carUpgradeView.itemAccele.btnUpgrade.ShowGuide(null, mask.depth, 3, 314, Step04Event01, new UnityEngine.Vector3[]{new UnityEngine.Vector3(-60, 0, 0), new UnityEngine.Vector3(-64, 0, 0)});
	}

	private void Step04Event01(UnityEngine.GameObject button)
	{
		carUpgradeView.itemAccele.btnUpgrade.DelClick(button);
		stepOf04Accele++;
		// The threshold is 1, so the first guided press finishes the tutorial.
		if (stepOf04Accele >= 1)
		{
			carUpgradeView.itemAccele.btnUpgrade.HideGuide(null, mask.depth);
			Step04Event03();
		}
	}

	private void Step04Event03()
	{
		if(stepOf04Accele >= 1)
		{
			// The guide is marked finished before this object is removed.
			GuideConstant.FinishGuideSimpleCar();
			this.Remove();
		}
	}
}
