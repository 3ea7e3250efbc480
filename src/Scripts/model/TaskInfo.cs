/*
 * Holds one task's definition plus its progress. The constructor stores the fixed fields and reads
 * the completed and claimed flags from GameSettings. The enums supply the name strings used for
 * button type, scope, condition and task type, and TaskInfoModel matches tasks by comparing those
 * strings, not enum numbers. ImgType and Desc are computed on first read and cached.
 */
using UnityEngine;

// 任务条件结构信息
public class TaskInfo
{
	// 任务按钮类型
	public enum BtnTypeEnum 
	{
		DailyTask = 0, // 每日任务 
		StoryTask = 1, // 剧情任务
	}
	// 任务适用域
	public enum ScopeEnum 
	{
		inning = 0, // 局内, 单局
		overall = 1, // 整体
	}
	// 限定条件
	public enum ConditionEnum 
	{
		/// <summary>
		/// CompleteTask compares these by their ToString names. With equal, the reported count must
		/// match CountTask exactly; with more, CountTask must be at or below the report.
		/// </summary>
		equal = 0, // 等于, =
		more = 1, // 大于等于, >=
	}
	// 任务类型
	public enum TypeEnum 
	{
		charge = 0, // 首次充值
		guide_base = 1, // 引导大关
		medal_amount = 2, // 获得勋章数量
		daily_medal_amount = 3, // 每日勋章牌数量
		daily_singleLevel_medel_amount = 4, // 每日单局获得勋章牌数量
		n2o_distance = 5, // 火箭行驶距离
		impact_amount = 6, // 撞击
		coin_amount = 7, // 单局获得金币数量
		drift_distance = 8, // 漂移距离
		level_pass = 9, // 通关卡数量
		subdiamond = 10, // 消耗钻石
		subcoin = 11, // 累计消耗金币
		car_upgrade = 12, // 升级摩托车
		coin_get = 13, // 获得金币数量
		level_pass_daily = 14, // 每日通关卡数量
	}

	private int id; // 任务ID
	private string type; // 任务按钮类型
	private string scope; // 任务适用域
	private string condition; // 任务限定条件
	private int titleId; // 任务标题ID
	private int descId; // 任务描述ID
	private string typeTask; // 任务类型
	private int countTask; // 任务条件数量
	private string typeAward; // 任务发放奖励类型
	private int countAward; // 任务发放奖励数量
	private string imgType; // UI类型图片
	private string desc; // 任务描述
	private bool isCompleted; // 任务是否已完成
	private bool isGot; // 任务奖励是否已领取
	
	public TaskInfo(int id, 
		string type, 
		string scope, 
		string condition, 
		int titleId, 
		int descId, 
		string typeTask, 
		int? countTask, 
		string typeAward, 
		int countAward
	) 
	{
		this.id = id;
		this.type = type;
		this.scope = scope;
		this.condition = condition;
		this.titleId = titleId;
		this.descId = descId;
		this.typeTask = typeTask;
		// A null count is stored as -1; in the data, the guide_base and charge tasks pass null.
		this.countTask = null == countTask ? -1: countTask.Value;
		this.typeAward = typeAward;
		this.countAward = countAward;
		
		// Status is read only here, so entries in TaskInfoData's static array carry whatever
		// GameSettings holds when that array is first used.
		this.isCompleted = GameSettings.GetTaskCompleted(this); // 任务是否已完成
		this.isGot = GameSettings.GetTaskGot(this); // 任务奖励是否已领取
	}

	// UI类型图片
	public string ImgType 
	{
		get {
			// The sprite name is fixed on first read. Any task type not listed, including the two
			// daily medal types, falls through to btn_Task_img_1.
			if (null == imgType)
			{
				if (typeTask.Equals(TypeEnum.charge.ToString())) 
				{
					imgType = "btn_Task_img_1";
				} 
				else if (typeTask.Equals(TypeEnum.guide_base.ToString()))
				{
					imgType = "btn_Task_img_2";
				}
				else if (typeTask.Equals(TypeEnum.level_pass_daily.ToString())) 
				{
					imgType = "btn_Task_img_1";
				}
				else if (typeTask.Equals(TypeEnum.medal_amount.ToString())) 
				{
					imgType = "btn_Task_img_2";
				}
				else if (typeTask.Equals(TypeEnum.n2o_distance.ToString())) 
				{
					imgType = "btn_Task_img_1";
				}
				else if (typeTask.Equals(TypeEnum.impact_amount.ToString())) 
				{
					imgType = "btn_Task_img_2";
				}
				else if (typeTask.Equals(TypeEnum.coin_amount.ToString())) 
				{
					imgType = "btn_Task_img_1";
				}
				else if (typeTask.Equals(TypeEnum.coin_get.ToString())) 
				{
					imgType = "btn_Task_img_1";
				}
				else if (typeTask.Equals(TypeEnum.drift_distance.ToString())) 
				{
					imgType = "btn_Task_img_2";
				}
				else if (typeTask.Equals(TypeEnum.level_pass.ToString())) 
				{
					imgType = "btn_Task_img_1";
				}
				else if (typeTask.Equals(TypeEnum.car_upgrade.ToString())) 
				{
					imgType = "btn_Task_img_1";
				}
				else if (typeTask.Equals(TypeEnum.subdiamond.ToString())) 
				{
					imgType = "btn_Task_img_2";
				}
				else if (typeTask.Equals(TypeEnum.subcoin.ToString())) 
				{
					imgType = "btn_Task_img_1";
				}
				else 
				{
					imgType = "btn_Task_img_1";
				}
			}
			return imgType;
		}
	}
	
	public string Desc 
	{
		get {
			// Cached on first read, so a later language change or CountTask change does not alter
			// the text.
			if (null == desc) 
			{
				if (typeTask.Equals(TypeEnum.level_pass.ToString())) 
				{
					// For level_pass, CountTask is a level id and the text shows that level's
					// SerialNum; for example, MISSION_13's 20 is looked up, not printed.
					desc = string.Format(i18n.GetString(descId), LevelInfoModel.GetLevelInfoById(countTask).SerialNum);
				} 
				else if (typeTask.Equals(TypeEnum.car_upgrade.ToString())) 
				{
					// For car_upgrade, CountTask selects a motor, and the motor's localized name
					// fills the format.
					desc = string.Format(i18n.GetString(descId), i18n.GetString(MotorInfoModel.GetMotorInfo(countTask).NameId));
				}
				else 
				{
					// Other task types print the count itself, for example 5000 for the MISSION_3
					// distance task.
					desc = string.Format(i18n.GetString(descId), countTask);
				}
			}
			return desc;
		}
	}
	
	public bool IsCompleted 
	{
		get 
		{
			return isCompleted;
		}
		// Writing IsCompleted or IsGot changes only this object. GetCountWaitToGet and the task
		// screen's sorting read these flags.
		set 
		{
			isCompleted = value;
		}
	}
	
	public bool IsGot 
	{
		get 
		{
			return isGot;
		}
		set 
		{
			isGot = value;
		}
	}

	// 任务ID
	public int Id 
	{
		get {
			return id;
		}
		set {
			id = value;
		}
	}
	
	// 任务按钮类型
	public string Type
	{
		get {
			return type;
		}
		set {
			type = value;
		}
	}
	
	// 任务适用域
	public string Scope
	{
		get {
			return scope;
		}
		set {
			scope = value;
		}
	}
	
	// 任务限定条件
	public string Condition
	{
		get {
			return condition;
		}
		set {
			condition = value;
		}
	}
	
	// 任务标题ID
	public int TitleId
	{
		get {
			return titleId;
		}
		set {
			titleId = value;
		}
	}

	// 任务描述ID
	public int DescId
	{
		get {
			return descId;
		}
		set {
			descId = value;
		}
	}	
	
	// 任务类型
	public string TypeTask
	{
		get {
			return typeTask;
		}
		set {
			typeTask = value;
		}
	}
	
	// 任务条件数量
	public int CountTask
	{
		get {
			return countTask;
		}
		set {
			countTask = value;
		}
	}		
	
	// 任务发放奖励类型
	public string TypeAward
	{
		get {
			return typeAward;
		}
		set {
			typeAward = value;
		}
	}			
	
	// 任务发放奖励数量
	public int CountAward
	{
		get {
			return countAward;
		}
		set {
			countAward = value;
		}
	}
}
