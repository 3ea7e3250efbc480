/*
 * Task screen controller. Create instantiates the task prefab under PanelRoot, runs Init and
 * pushes the screen onto the parent's back-stack, where the parent's PopView can reach it. Awake
 * wires the TaskView's tab and close delegates to this class. Init fills the daily and story pages
 * with one widget per task, claimable tasks first. Back animates the view out and removes it 0.2 s
 * later.
 */
using UnityEngine;
using System.Collections.Generic;

// 任务界面loader
public class TaskController : AbstractController
{
	/// <summary>
	/// DAILY is 0 and STORY is 1, and these values index panTaskPage, BtnArray and TAB_TITLE_TASK;
	/// DEFAULT has the same value as DAILY.
	/// </summary>
	public enum TaskEnum
	{
		DAILY,
		STORY,
		DEFAULT = DAILY,
	}
	/// <summary>
	/// Sized STORY + 1, giving one title string id per tab.
	/// </summary>
	public static int[] TAB_TITLE_TASK = new int[(int)TaskEnum.STORY + 1] 
		{ 
		StringData.STR_BTN_DAILY_TASK,		// 日常任务
		StringData.STR_BTN_STORY_TASK			// 剧情任务
	};
	
	private int index;
	private CommonController commonController;
	private AbstractController parentController;
	
	// 每日任务列表
	private List<ItemTaskWidget> dailyList;
	// 剧情任务列表
	private List<ItemTaskWidget> storyList;
	
	private TaskView taskView;
	private Constant.VoidVoidDelegate delBack;

    void Awake()
    {
        taskView = GetComponent<TaskView>();
        taskView.delDailyTask = ShowDailyTask;
        taskView.delStoryTask = ShowStoryTask;
        taskView.delCancel = Back;
    }
	
	// Use this for initialization
	void Start () {
	}
	
	public void ShowDailyTask(GameObject button)
	{
		index = (int)TaskEnum.DAILY;
		taskView.panTaskPage[index].SetActive(true);
		// Assumes exactly two pages: page 0 is shown and page 1, the story page, is hidden.
		taskView.panTaskPage[index + 1].SetActive(false);
		
		taskView.SwitchTaskPage(index);
	}
	
	public void ShowStoryTask(GameObject button)
	{
		index = (int)TaskEnum.STORY;
		taskView.panTaskPage[index].SetActive(true);
		taskView.panTaskPage[index - 1].SetActive(false);
		
		taskView.SwitchTaskPage(index);
	}
	
	private void HideAll()
	{
		if (null != dailyList)
		{
			foreach (ItemTaskWidget daily in dailyList)
			{
				daily.Hide();
			}
		}
		if (null != storyList)
		{
			foreach (ItemTaskWidget story in storyList)
			{
				story.Hide();
			}
		}
	}
	
	void Init(AbstractController controller, int index, Constant.VoidVoidDelegate delGet)
	{
		// Relies on Awake having set taskView; Unity runs Awake during Instantiate for an active
		// prefab, so Create can call Init right after. Car rotation stays off while the screen is
		// open, and Back turns it back on.
		taskView.carshow.gameObject.GetComponent<RotateWithMouse>().enabled = false;
		
		this.index = index;
		this.parentController = controller;
		
		this.index = index;
		taskView.SetDelegate( (int)TaskEnum.DAILY, ShowDailyTask );
		taskView.SetDelegate( (int)TaskEnum.STORY, ShowStoryTask );
		
		// 实例化全部每日任务项
		TaskInfo[] infos = TaskInfoModel.GetTaskInfoArray(TaskInfo.BtnTypeEnum.DailyTask.ToString());
		// Sorting returns a new array, so the cached array in TaskInfoModel keeps its order; i
		// becomes the widget's position on the page.
		infos = ResortCompleteInfos(infos);
		for (int i=0, length = infos.Length; i<length; i++) {
			ItemTaskWidget.Create(taskView.panTaskPage[(int)TaskEnum.DAILY], i, infos[i], delGet);
		}
		
		// 实例化全部剧情任务项
		infos = TaskInfoModel.GetTaskInfoArray(TaskInfo.BtnTypeEnum.StoryTask.ToString());
		infos = ResortCompleteInfos(infos);
		for (int i=0, length = infos.Length; i<length; i++) {
			ItemTaskWidget.Create(taskView.panTaskPage[(int)TaskEnum.STORY], i, infos[i], delGet);
		}

        taskView.SetDelegate((int)TaskEnum.DAILY, ShowDailyTask);
        taskView.SetDelegate((int)TaskEnum.STORY, ShowStoryTask);
		
		taskView.SetSelected(index);
	}
	
	// 重新排序任务清单
	private TaskInfo[] ResortCompleteInfos(TaskInfo[] array)
	{
		// Stable two-bucket sort: tasks that are completed but not yet claimed come first, then
		// everything else, each bucket in its original order. Example: [A got, B waiting, C open,
		// D waiting] becomes [B, D, A, C].
		List<TaskInfo> infoWait = new List<TaskInfo>();
		List<TaskInfo> infoOther = new List<TaskInfo>();
		for (int i=0, length = array.Length; i<length; i++) 
		{
			if (array[i].IsCompleted && !array[i].IsGot)
			{
				infoWait.Add(array[i]);
			}
			else 
			{
				infoOther.Add(array[i]);
			}
		}
		infoWait.AddRange(infoOther);
		return infoWait.ToArray();
	}

	public override void Back(GameObject button) 
	{
		taskView.MoveOut();
		taskView.carshow.gameObject.GetComponent<RotateWithMouse>().enabled = true;
		// BackInvoke is called by name, so renaming it breaks the delayed removal. The 0.2 s delay
		// matches the tween duration set in TaskView.MoveOut.
		Invoke("BackInvoke", 0.2f);
	}
	
	protected void BackInvoke()
	{
		Remove();
	}
	
	public static AbstractController Create(AbstractController parentController, int index, Constant.VoidVoidDelegate delGet)
	{
		// Requires an object tagged PanelRoot; the new view copies that object's local position,
		// scale and rotation.
		GameObject obj = (GameObject) Instantiate(Resources.Load("Prefabs/View/ViewTask"));
		GameObject parent = GameObject.FindGameObjectWithTag("PanelRoot");
		obj.transform.parent = parent.transform;
		obj.transform.localPosition = parent.transform.localPosition;
		obj.transform.localScale = parent.transform.localScale;
		obj.transform.localEulerAngles = parent.transform.localEulerAngles;

		obj.GetComponent<TaskController>().Init(parentController, index, delGet);
		
		AbstractController result = obj.GetComponent<TaskController>();
		parentController.PushView(result);
		return result;
	}
}
