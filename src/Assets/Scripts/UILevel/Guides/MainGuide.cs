/*
 * Runs a five-step tutorial over the primary view. Init keeps the view, fills guideList with the
 * step methods in order and starts the first one. Each chat step prints a localized message
 * through a lazily created assistant widget and uses Invoke to run its follow-up once the returned
 * print time has passed. Step01 and Step03 then arm the mask so that a click moves the guide on.
 * Step03 looks up the sign-in view by tag, Step04 forwards clicks to that view's sign-in button,
 * and closing the view advances to Step05.
 */
using UnityEngine;

public class MainGuide : AbstractGuide {

	private PrimaryView primaryView;

	private SignInView signInView;
	
	/// <summary>
	/// Index into CHAT_MSG_ARRAY_STEP01. Step01 repeats until this passes the array's end.
	/// </summary>
	private int stepOf01=0;

	/// <summary>
	/// Localized string ids, shown in this order during Step01.
	/// </summary>
	private static int[] CHAT_MSG_ARRAY_STEP01=new int[]{
		305,
		306
	};
	
	void Awake () {
	}

	public void Init(PrimaryView primaryView){
		this.primaryView=primaryView;

		InheritComponent(base.GetComponent<AbstractGuide>(), SkipTwo);

		step=0;
		guideList=new BetterList<Constant.VoidVoidDelegate>();
		guideList.Add(Step01);
		guideList.Add(Step02);
		guideList.Add(Step03);
		guideList.Add(Step04);
		guideList.Add(Step05);
		// Step 0 (Step01) starts right away. Later steps are reached through the NextStep calls in
		// the event handlers.
		guideList[step]();
	}

	public static void Create(GameObject parent, int depth, PrimaryView primaryView){
		GameObject obj=AbstractGuide.Create(parent, depth);
		obj.AddComponent<MainGuide>();
		obj.GetComponent<MainGuide>().Init(primaryView);
	}

	private void Step01(){
		// The widget is kept across steps and is only created when the field is null. Because
		// Step04 nulls the field, Step05 creates a fresh one.
		if (null==assistantWidget){
			assistantWidget=ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM,string.Empty, true, null);
		}
		float time=assistantWidget.PrintChat(i18n.GetString(CHAT_MSG_ARRAY_STEP01[stepOf01]),true);
		// The follow-up is scheduled by method name, so the string must match Step01Invoke
		// exactly. The delay is the time PrintChat returns.
		base.Invoke("Step01Invoke", time);

		SpeedUpChatMsg("Step01Invoke");
	}

	protected void Step01Invoke(){
		SetMaskDelegate(Step01Event);
		SetLabelTip((i18n.GetString(494)));
	}

	private void Step01Event(GameObject button){

		stepOf01++;
		SetMaskDelegate(null);
		SetLabelTip(null);
		// With two ids, the first click sets stepOf01 to 1 and Step01 shows id 306. The second
		// click sets it to 2, which equals Length, so the guide moves on.
		if (stepOf01>=CHAT_MSG_ARRAY_STEP01.Length){
			NextStep();
		}else{
			Step01();
		}

	}

	private void Step02(){
		if (null==assistantWidget){
			assistantWidget=ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM,string.Empty, true, null);
		}
		float time=assistantWidget.PrintChat(i18n.GetString(307),false);
		base.Invoke("Step02Invoke", time);

		SpeedUpChatMsg("Step02Invoke");
	}

	protected void Step02Invoke(){
	}

	private void Step02Event(GameObject button){

		NextStep();

	}
	
	private void Step03(){
		// The sign-in view is captured here for Step04 and Step04Event02, which use it without a
		// null check. An object tagged ViewSignIn must therefore exist when Step03 runs.
		GameObject objSign=GameObject.FindGameObjectWithTag("ViewSignIn");
		if (null!=objSign){
			signInView=objSign.GetComponent<SignInView>();
		}
		if (null==assistantWidget){
			assistantWidget=ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM,string.Empty, true, null);
		}
		float time=assistantWidget.PrintChat(i18n.GetString(308),false);
		base.Invoke("Step03Invoke", time);
		
		SpeedUpChatMsg("Step03Invoke");
	}
	
	protected void Step03Invoke(){
		SetMaskDelegate(Step03Event);
		SetLabelTip((i18n.GetString(494)));
	}
	
	private void Step03Event(GameObject button){
		
		SetMaskDelegate(null);
		SetLabelTip(null);
		
		NextStep();
		
	}

	private void Step04(){
		if (null!=assistantWidget){
			// The assistant is removed and the field cleared, so any later step builds a new
			// widget.
			assistantWidget.Remove();
			assistantWidget=null;
		}

		// Closing the sign-in view is what advances the guide to Step05. Step04Event02 only
		// handles the button click.
		signInView.delAfterClose=Step04Event01;
		signInView.btnSignIn.ShowGuide(null, mask.depth,3, 507, Step04Event02);
		if (signInView.Item2SignIn){
			signInView.Item2SignIn.ShowGuide(null, mask.depth);
		}
	}

	private void Step04Event01(){
		NextStep();
	}

	private void Step04Event02(GameObject button){
		
		if (signInView.Item2SignIn){
			signInView.Item2SignIn.HideGuide(null, mask.depth);
		}
		signInView.btnSignIn.HideGuide(null, mask.depth);
		// After both guide highlights are hidden, the click is passed on to the sign-in button's
		// own DelClick.
		signInView.btnSignIn.DelClick(button);
	}
	
	private void Step05(){
		if (null==assistantWidget){
			assistantWidget=ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM,string.Empty, true, null);
		}
		float time=assistantWidget.PrintChat(i18n.GetString(309),false);
		base.Invoke("Step05Invoke", time);
		
		SpeedUpChatMsg("Step05Invoke");
	}
	
	protected void Step05Invoke(){
	}
	
	private void Step05Event(GameObject button){
		primaryView.EnableView();
		Remove();
		
	}

	
}
