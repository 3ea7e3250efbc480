/*
 * Runs a nine-step guide over a car view. Init puts Step01 to Step09 in guideList in that order
 * and starts the first one. Most steps print an assistant chat line, wait for the delay that
 * PrintChat returns by scheduling a matching *Invoke method, and then either wait for a tap on the
 * mask or show an arrow guide on a button. The tap or click handler removes that prompt and calls
 * NextStep. Counters kept between calls (stepOf01, the two stepOf04 counters, stepOf07, stepOf08)
 * track progress inside a step. Init must run after the component is added, because it sets
 * carView and builds the list that every step depends on.
 */
using UnityEngine;

/// <summary>
/// Car guide.
/// </summary>
public class CarGuide : AbstractGuide
{
		/// <summary>
		/// Set by Init and used by the steps for their buttons, for enabling and disabling the
		/// view, and for finding the upgrade panel.
		/// </summary>
		private CarView carView;
		/// <summary>
		/// Filled in Step04 from carView.ObjCarUpgrade, so the Step04 click handlers only work
		/// after Step04 has run.
		/// </summary>
		private CarUpgradeView carUpgradeView;
		
		//Chat Message.
		private static int[] CHAT_MSG_ARRAY_STEP01 = new int[] {313, 314, 315, 316};
		/// <summary>
		/// Index into CHAT_MSG_ARRAY_STEP01, raised by one on each mask tap in Step01.
		/// </summary>
		private int stepOf01;
	
		/// <summary>
		/// Clicks on the acceleration upgrade button during Step04. Step04 resets this to 0, and
		/// the step moves on once this and stepOf04Control are both at least 2.
		/// </summary>
		private int stepOf04Accele;
		private int stepOf04Control;
	
		/// <summary>
		/// Message ids shown one per tap in Step07, indexed by stepOf07.
		/// </summary>
		private static int[] CHAT_MSG_ARRAY_STEP07 = new int[] {484, 485};
		private int stepOf07;
	
		private int stepOf08;

		private void Awake()
		{
		}
		
		public void Init(CarView carView)
		{
				this.carView = carView;
				
				// GetComponent returns the first AbstractGuide on this object, and that can be
				// this CarGuide itself since it derives from AbstractGuide.
				InheritComponent(GetComponent<AbstractGuide>(), SkipTwo);

				//现有步骤，以后可能添加，如果改变步骤，请修改LoseController.CheckGuideFourBegin();
				step = 0;
				// The order of the list is the order of the steps, with step index 0 to 8.
				guideList = new BetterList<Constant.VoidVoidDelegate>();
				guideList.Add(Step01);
				guideList.Add(Step02);
				guideList.Add(Step03);
				guideList.Add(Step04);
				guideList.Add(Step05);
				guideList.Add(Step06);
				guideList.Add(Step07);
				guideList.Add(Step08);
				guideList.Add(Step09);
				
				// Step is 0 here, so this starts Step01 at once.
				guideList[step]();
		}
		
		/// <summary>
		/// Create the specified parent and depth.
		/// </summary>
		/// <param name='parent'>调用者</param>
		/// <param name='depth'>坐标深度</param>
		public static void Create (GameObject parent, int depth, CarView carView)
		{
				// Init is called right after AddComponent, so the guide is live as soon as Create
				// returns.
				GameObject go = AbstractGuide.Create(parent, depth);
				go.AddComponent<CarGuide>();
				go.GetComponent<CarGuide>().Init(carView);
		}
		
		
		////////////////////////////
		/// <summary>
		/// 主界面点击升级点引导，箭头指引
		/// </summary>
		private void Step01()
		{
				if(null == assistantWidget)
				{
						// Every step creates the widget if it is missing, so a step works
						// whichever one runs first.
						assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
				}
				
				var timer = assistantWidget.PrintChat(i18n.GetString(CHAT_MSG_ARRAY_STEP01[stepOf01]), true);
				// PrintChat returns a delay in seconds, and the tap handler is armed only after
				// that delay.
				Invoke("Step01Invoke", timer);
				// Gets the same method name as the Invoke above.
				SpeedUpChatMsg("Step01Invoke");
		}
		
		protected void Step01Invoke()
		{
				SetMaskDelegate(Step01Event);
				SetLabelTip(i18n.GetString(494));
		}
		
		private void Step01Event(GameObject button)
		{
				// With four ids, taps move stepOf01 from 1 to 4. After the fourth tap, 4 >=
				// Length, so NextStep runs; before that, Step01 prints the next id.
				stepOf01++;
				// Clears the tap handler and the tip until the next message's Invoke arms them
				// again.
				SetMaskDelegate(null);
				SetLabelTip(null);
				
				if(CHAT_MSG_ARRAY_STEP01.Length <= stepOf01)
				{
						NextStep();
				}
				else
				{
						Step01();
				}
		}
		////////////////////////////
		/// <summary>
		/// 用户点击升级点后，箭头指引
		/// </summary>
		private void Step02()
		{
				if(null == assistantWidget)
				{
						assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
				}
				
				var timer = assistantWidget.PrintChat(i18n.GetString(317), false);
				Invoke("Step02Invoke", timer);
				SpeedUpChatMsg("Step02Invoke");
		}
		
		protected void Step02Invoke()
		{
				// Shows an arrow guide on the upgrade button, and a click on it leads to
				// Step02Event.
				carView.btnUpgrade.ShowGuide(null, mask.depth, 2, 511, Step02Event);
		}
		
		private void Step02Event(GameObject button)
		{
				//Hide button.
				carView.EnableView();
				carView.btnUpgrade.HideGuide(null, mask.depth);
				carView.btnUpgrade.DelClick(button);
				NextStep();				
		}

		////////////////////////////
		/// <summary>
		/// 	touch the plum background view, prompt the chat message.
		/// </summary>
		private void Step03()
		{
				if(null == assistantWidget)
				{
						assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
				}
				
				var timer = assistantWidget.PrintChat(i18n.GetString(481), false);
				Invoke("Step03Invoke", timer);
				SpeedUpChatMsg("Step03Invoke");
		}
		
		protected void Step03Invoke()
		{
				SetMaskDelegate(Step03Event);
				SetLabelTip(i18n.GetString(494));
		}
		
		private void Step03Event(GameObject button)
		{
				SetMaskDelegate(null);
				SetLabelTip(null);
				NextStep();
		}
		
		
		////////////////////////////
		/// <summary>
		/// 	升级点引导，箭头指引
		/// </summary>
		private void Step04()
		{
				// Looked up each time Step04 runs, and the Step04 events below depend on it.
				carUpgradeView = carView.ObjCarUpgrade.GetComponent<CarUpgradeView>();
				
				if(null == assistantWidget)
				{
						assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
				}
				assistantWidget.HideChat();
				
				// Resetting the counters means each run of Step04 needs two fresh clicks on each
				// button.
				stepOf04Accele = 0;
				stepOf04Control = 0;
				
				// Both buttons are guided at the same time, so the player may click them in any
				// order.
				carUpgradeView.itemAccele.btnUpgrade.ShowGuide(null, mask.depth, 3, 512, 
																																									Step04Event01, new Vector3[] {new Vector3(-60, 0, 0), new Vector3(-64, 0, 0)});
				carUpgradeView.itemControl.btnUpgrade.ShowGuide(null, mask.depth, 3, 513, 
																																									Step04Event02, new Vector3[] {new Vector3(-60, 0, 0), new Vector3(-64, 0, 0)});
		}
		
		private void Step04Event01(GameObject button)
		{
				carUpgradeView.itemAccele.btnUpgrade.DelClick(button);
				stepOf04Accele++;
				// On the second click, the guide on this button is hidden and the step checks
				// whether the other button is also done.
				if(2 <= stepOf04Accele)
				{
						//Hide button.
						carUpgradeView.itemAccele.btnUpgrade.HideGuide(null, mask.depth);
						Step04Event03();
				}
		}
		
		private void Step04Event02(GameObject button)
		{
				carUpgradeView.itemControl.btnUpgrade.DelClick(button);
				stepOf04Control++;
				if(2 <= stepOf04Control)
				{
						//Hide button.
						carUpgradeView.itemControl.btnUpgrade.HideGuide(null, mask.depth);
						Step04Event03();
				}
		}
		
		private void Step04Event03()
		{
				// Both button handlers call this, and it moves on only when both counts are at
				// least 2. For example, with acceleration at 2 and control at 1 nothing happens;
				// control's second click then triggers NextStep.
				if(2 <= stepOf04Accele && 2 <= stepOf04Control)
				{
						NextStep();
				}
		}

		////////////////////////////
		/// <summary>
		/// User clicked levevateHight and turbo view upgraded buttons
		/// And prompt the chat message.
		/// </summary>
		private void Step05()
		{
				if(null == assistantWidget)
				{
						assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
				}
				
				var timer = assistantWidget.PrintChat(i18n.GetString(482), false);
				Invoke("Step05Invoke", timer);
				SpeedUpChatMsg("Step05Invoke");
		}
		
		protected void Step05Invoke()
		{
				// Guides the title bar's back button, with the given offsets passed to ShowGuide.
				carView.titleBar.btnBack.ShowGuide(null, mask.depth, 4, 514, 
																																					Step05Event, new Vector3[] {new Vector3(12, -13, 0), new Vector3(11, -13, 0)});
		}
		
		private void Step05Event(GameObject button)
		{
				//Hide and enable button.
				carView.titleBar.btnBack.HideGuide(null, mask.depth);
				carView.titleBar.btnBack.DelClick(button);
				
				NextStep();
		}

		////////////////////////////
		private void Step06()
		{
				if(null == assistantWidget)
				{
						assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
				}
				
				var timer = assistantWidget.PrintChat(i18n.GetString(483), false);
				Invoke("Step06Invoke", timer);
				// Runs on a fixed 1-second timer, separate from the chat delay, so the view is
				// disabled while the message is still printing.
				Invoke("Step06Invoke01", 1f);
				SpeedUpChatMsg("Step06Invoke");
		}
		
		protected void Step06Invoke()
		{
				carView.btnMain.ShowGuide(null, mask.depth, 2, 510, Step06Event);
		}
		
		protected void Step06Invoke01()
		{
				carView.DisableView();
		}
		
		private void Step06Event(GameObject button)
		{
				//Hide button.
				carView.btnMain.HideGuide(null, mask.depth);
				carView.btnMain.DelClick(button);
				
				NextStep();
		}
		
		////////////////////////////
		/// <summary>
		/// 骨骼精品
		/// </summary>
		private void Step07()
		{
				if(null == assistantWidget)
				{
						assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
				}
				
				// The second argument is true for every message except the last. With two ids,
				// stepOf07 0 gives true and stepOf07 1 gives false.
				var timer = assistantWidget.PrintChat(i18n.GetString(CHAT_MSG_ARRAY_STEP07[stepOf07]), (CHAT_MSG_ARRAY_STEP07.Length - 1) > stepOf07);
				Invoke("Step07Invoke", timer);
				SpeedUpChatMsg("Step07Invoke");
		}
		
		protected void Step07Invoke()
		{
				SetMaskDelegate(Step07Event);
				SetLabelTip(i18n.GetString(494));
		}
		
		private void Step07Event(GameObject button)
		{
				stepOf07++;
				SetMaskDelegate(null);
				SetLabelTip(null);
				
				// The second tap makes stepOf07 2, which equals Length, so the guide moves on.
				if(CHAT_MSG_ARRAY_STEP07.Length <= stepOf07)
				{
						NextStep();
				}
				else
				{
						Step07();
				}
		}
		
		////////////////////////////
		/// <summary>
		/// 点爆改
		/// </summary>
		private void Step08()
		{
				// No Invoke is scheduled here; the step moves on through Step08Event.
				if(null == assistantWidget)
				{
						assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
				}
				
				//箭头图片在AssistantWidget中处理
				assistantWidget.HideChat();
		}

		private void Step08Event(GameObject button)
		{
				stepOf08++;
				
				// StepOf08 starts at 0, so every call passes this check and schedules NextStep 2
				// seconds later.
				if(1 <= stepOf08)
				{
						Invoke("Step08EventInvoke", 2f);
				}
		}
		
		protected void Step08EventInvoke()
		{
				NextStep();
		}
		
		////////////////////////////
		/// <summary>
		/// 点击小飞机或等待引导结束，开启运镜
		/// </summary>
		private void Step09()
		{
				if(null == assistantWidget)
				{
						assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);
				}
				//MessageCode 486
				var timer = assistantWidget.PrintChat(i18n.GetString(486), false);
				// Step09Invoke has an empty body, so the step ends only through Step09Event.
				Invoke("Step09Invoke", timer);
				SpeedUpChatMsg("Step09Invoke");
		}
		
		protected void Step09Invoke()
		{
				
		}
		
		/// <summary>
		/// Calls GuideConstant.FinishGuideTwo instead of NextStep, which closes the sequence.
		/// </summary>
		private void Step09Event(GameObject button)
		{
				//引导到此结束
				GuideConstant.FinishGuideTwo();
		}
}
