/*
 * One row in the task list. Create instantiates the prefab under a parent and stacks rows 80 units
 * apart by index. Init fills the row from a TaskInfo and picks a state: collected (Show4Got),
 * completed but uncollected (reward plus a clickable row via Show4Completed), or in progress
 * (reward shown, button hidden, row inert). GetReward records the collection in GameSettings,
 * switches the row to the collected state, shows a toast and refreshes the title bar.
 */
using UnityEngine;

public class ItemTaskWidget : AbstractWidget
{
    
    public UISprite imgType;
	public UILabel labelTitle;
	public UILabel labelDesc;
	public UILabel labelAward;

	public UISprite imgAward;
	public UILabel labelAwardCount;
	public LabelButtonWidget btnGet;
	public UILabel labelGot;

	public GameObject imgGot;
	
	private static Color COLOR_BG_DIAMOND = new Color(255f/255, 0/255, 0/255, 0.6f);
	private static Color COLOR_BG_EXCHANGE = new Color(0/255, 102f/255, 255f/255, 0.6f);
	private static Color COLOR_BG_CARPACK = new Color(255f/255, 0/255, 0/255, 0.6f);
	
	private static string IMG_DISCOUNT_ICON_DIAMOND = "bg_label";
	private static string IMG_DISCOUNT_ICON_EXCHANGE = "bg_label2";
	private static string IMG_DISCOUNT_ICON_CARPACK = "bg_label";
	
	/// <summary>
	/// Black. Init uses it as the description colour for both daily and story tasks.
	/// </summary>
	private static Color COLOR_DISCOUNT_LABEL_DIAMOND = new Color(0f, 0f, 0f);
	private static Color COLOR_DISCOUNT_LABEL_EXCHANGE = new Color(255f/255, 255f/255, 255f/255);
    private static Color COLOR_DISCOUNT_LABEL_CARPACK = new Color(179f/255, 55f/255, 0f);
    public UISprite ImgType01;
    
	private int index;
	private TaskInfo taskInfo;
	private Constant.VoidVoidDelegate delGet;
	
	// Use this for initialization
	public override void Start ()
	{
		base.Start();
	}

	// 领取完成之后的效果处理
	private void Show4Got() {
		// delGet fires first. Because Init also calls Show4Got for tasks already collected, the
		// callback runs during setup for those rows too.
		delGet();
		GetComponent<UIButtonScale>().enabled = false;
		GetComponent<UIPlaySound>().enabled = false;
		
		// The reward widgets are destroyed, not hidden, so this state cannot be reverted on the
		// same row.
		Destroy(labelAward.gameObject);
		Destroy(imgAward.gameObject);
		Destroy(labelAwardCount.gameObject);

		if(btnGet.gameObject != null) {
			btnGet.gameObject.SetActive(false);
		}
		
		// 已得到
		labelGot.text = i18n.GetString(StringData.STR_MISSION_GOT);
		labelGot.gameObject.SetActive(true);
		
		imgGot.SetActive(true);

        ImgType01.gameObject.SetActive(true);

		Disabled();
	}

	/// <summary>
	/// This is the only state in which the press-scale and sound components are turned on and the
	/// row is given a click handler.
	/// </summary>
	private void Show4Completed() {
		GetComponent<UIButtonScale>().enabled = true;
		GetComponent<UIPlaySound>().enabled = true;
		
		btnGet.Show();
		// Clicking anywhere on the row then calls GetReward.
		SetDelegate(GetReward);
	}

	public void GetReward(GameObject button) {
		// The collection is stored in GameSettings before the UI switches to the collected state.
		GameSettings.GotTask(taskInfo);

		Show4Got();

		// The string returned by BuyInfoModel.GetItem is used as the toast text.
		string itemName = BuyInfoModel.GetItem(taskInfo.TypeAward, taskInfo.CountAward);
		ToastWidget.Toast(itemName);

		TitleBarInfoWidget.UpdateDataAfterGetReward();
	}

	public void Init(int index, TaskInfo Info, Constant.VoidVoidDelegate delGet) {
		Destroy(base.gameObject.GetComponent<UIPanel>());
		this.delGet = delGet;
		taskInfo = Info;
		string type = taskInfo.Type;
		
		// Feedback components start disabled; only Show4Completed enables them.
		GetComponent<UIButtonScale>().enabled = false;
		GetComponent<UIPlaySound>().enabled = false;
		
		imgType.spriteName = taskInfo.ImgType;
		labelTitle.text = i18n.GetString(taskInfo.TitleId);
		labelDesc.text = taskInfo.Desc;
		
		if(type.Equals(TaskInfo.BtnTypeEnum.DailyTask.ToString())) {
			imgType.color = new Color(255f, 255f, 255f, 1);
			labelDesc.color = COLOR_DISCOUNT_LABEL_DIAMOND;
		} else if(type.Equals(TaskInfo.BtnTypeEnum.StoryTask.ToString())) {
			imgType.color = new Color(255f, 255f, 255f, 1);
			labelDesc.color = COLOR_DISCOUNT_LABEL_DIAMOND;
		}
		
		// A collected task skips the reward setup entirely. An uncompleted, uncollected task keeps
		// the hidden button and gets no click handler.
		if(taskInfo.IsGot) {
			Show4Got();
		} else {
			labelAward.text = i18n.GetString(StringData.STR_MISSION_REWARD);
			imgAward.spriteName = GameData.ITEM_IMG_PRE + taskInfo.TypeAward;
			labelAwardCount.text = taskInfo.CountAward.ToString();
			
			labelAward.gameObject.SetActive(true);
			imgAward.gameObject.SetActive(true);
			labelAwardCount.gameObject.SetActive(true);
			
			btnGet.SetLabel(StringData.STR_MISSION_GET_REWARD);
			btnGet.Hide();
			
			labelGot.gameObject.SetActive(false);
			imgGot.SetActive(false);
			
			if(taskInfo.IsCompleted) {
				Show4Completed();
			}
		}
	}
	
	public static ItemTaskWidget Create(GameObject parent, int index, TaskInfo Info, Constant.VoidVoidDelegate delGet) {
		GameObject instance = (GameObject)Instantiate(Resources.Load("Prefabs/View/ItemTask"));
		instance.transform.parent = parent.transform;
		// y = 80 * (1 - index) + 25, so index 0 sits at 105, index 1 at 25 and index 2 at -55.
		instance.transform.localPosition = new Vector3(0, (80 * (1 - index)) + 25 , 0);
		instance.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
		instance.transform.localEulerAngles = parent.transform.localEulerAngles;
		
		instance.GetComponent<ItemTaskWidget>().Init(index, Info, delGet);
		
		return instance.GetComponent<ItemTaskWidget>();
	}
}
