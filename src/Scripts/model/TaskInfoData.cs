/*
 * Static table of every task: the MISSION constants give the ids, and datas holds two groups of
 * TaskInfo entries, daily tasks first and story tasks second. Each entry's arguments are, in
 * order: id, button type, scope, condition, title and description string ids, task type, required
 * count (null stored as -1), award type and award count. TaskInfoModel finds a group by its first
 * entry's button type and completes tasks by matching scope and task type. It offers the first
 * entry, in array order, whose award covers a shortfall, so the order of entries inside a group
 * matters.
 */
using UnityEngine;

using Task = TaskInfo;

/// <summary>
/// Holds only constants and one static readonly array. The array reference cannot be replaced, but
/// its TaskInfo objects are shared with every caller and can be changed.
/// </summary>
public class TaskInfoData
{
    /// <summary>
    /// Ids start at 0, with MISSION_n equal to n - 1. MISSION_1 is the first daily entry: five or
    /// more level_pass_daily in scope inning, awarding 1 dash.
    /// </summary>
    public const int MISSION_1 = 0;
    public const int MISSION_2 = 1;
	/// <summary>
	/// MISSION_3 and MISSION_8 are both daily n2o_distance tasks, at 5000 and 1000. With condition
	/// more, a report of 5000 completes both, while a report of 1000 completes only MISSION_8.
	/// </summary>
	public const int MISSION_3 = 2;
    /// <summary>
    /// MISSION_4 is the daily guide_base task with count -1. A CompleteTask call with scope inning,
    /// type guide_base and no count completes it without any comparison; the same call with scope
    /// overall completes MISSION_11 instead.
    /// </summary>
    public const int MISSION_4 = 3;
    /// <summary>
    /// MISSION_5 and MISSION_10 award 500 coin, the largest daily awards. In the daily group,
    /// GetSuitedTaskInfo returns MISSION_1 for a shortfall of 1 or less and MISSION_5 for 2 to 500.
    /// Above 500 it falls back to the last entry, MISSION_10.
    /// </summary>
    public const int MISSION_5 = 4;
    /// <summary>
    /// MISSION_6 needs 20 or more impact_amount in scope inning and awards 1 dash.
    /// </summary>
    public const int MISSION_6 = 5;
    public const int MISSION_7 = 6;
    public const int MISSION_8 = 7;
    /// <summary>
    /// MISSION_9 is coin_get in scope inning. The story coin_get tasks use scope overall, so a
    /// report for one scope never completes the other.
    /// </summary>
    public const int MISSION_9 = 8;
    /// <summary>
    /// MISSION_10, the last daily entry, needs 3 or more daily_singleLevel_medel_amount and awards
    /// 500 coin.
    /// </summary>
    public const int MISSION_10 = 9;
    /// <summary>
    /// MISSION_11 opens the story group. GetTaskInfoArray checks only each group's first entry, so
    /// MISSION_11's StoryTask button type is what makes the group findable.
    /// </summary>
    public const int MISSION_11 = 10;
    /// <summary>
    /// MISSION_12 to MISSION_19 are story level_pass tasks with condition equal and CountTask 9,
    /// 20, 29, 39, 51, 60, 70 and 79. These are level ids, which Desc resolves to SerialNum; an
    /// equal report of 20 completes only MISSION_13.
    /// </summary>
    public const int MISSION_12 = 11;
    public const int MISSION_13 = 12;
    /// <summary>
    /// From MISSION_14 on, the level_pass awards switch from coin to diamond, rising from 20 to 70
    /// in steps of 10.
    /// </summary>
    public const int MISSION_14 = 13;
    public const int MISSION_15 = 14;
    public const int MISSION_16 = 15;
    public const int MISSION_17 = 16;
    public const int MISSION_18 = 17;
    public const int MISSION_19 = 18;
    public const int MISSION_20 = 19;
    public const int MISSION_21 = 20;
    public const int MISSION_22 = 21;
    public const int MISSION_23 = 22;
    public const int MISSION_24 = 23;
    public const int MISSION_25 = 24;
    /// <summary>
    /// MISSION_26 is the charge task with no count, awarding 5000 coin. It sits after the
    /// level_pass entries, so a story shortfall between 2001 and 5000 returns MISSION_13 first.
    /// </summary>
    public const int MISSION_26 = 25;
    /// <summary>
    /// MISSION_27 to MISSION_31 are medal_amount tiers of 20, 60, 100, 160 and 220 with condition
    /// more. A report of 65 in scope overall completes MISSION_27 and MISSION_28.
    /// </summary>
    public const int MISSION_27 = 26;
    public const int MISSION_28 = 27;
    public const int MISSION_29 = 28;
    public const int MISSION_30 = 29;
    public const int MISSION_31 = 30;
    /// <summary>
    /// The car_upgrade entries appear in CountTask order 0 to 9, which is not id order: counts 0 to
    /// 9 map to MISSION_32, 38, 33, 37, 34, 36, 35, 40, 39 and 41. The task screen and
    /// GetSuitedTaskInfo follow array order, so reorder entries, not ids, to change what comes
    /// first.
    /// </summary>
    public const int MISSION_32 = 31;
    public const int MISSION_33 = 32;
    public const int MISSION_34 = 33;
    public const int MISSION_35 = 34;
    public const int MISSION_36 = 35;
    public const int MISSION_37 = 36;
    public const int MISSION_38 = 37;
    public const int MISSION_39 = 38;
    public const int MISSION_40 = 39;
    public const int MISSION_41 = 40;
    /// <summary>
    /// MISSION_42 to MISSION_46 are subdiamond tiers of 100, 300, 500, 800 and 1000, and MISSION_47
    /// to MISSION_51 are subcoin tiers from 5000 to 200000. Both sets sit in the story group but
    /// use scope inning, so reports must pass inning to reach them.
    /// </summary>
    public const int MISSION_42 = 41;
    public const int MISSION_43 = 42;
    public const int MISSION_44 = 43;
    public const int MISSION_45 = 44;
    public const int MISSION_46 = 45;
    public const int MISSION_47 = 46;
    public const int MISSION_48 = 47;
    public const int MISSION_49 = 48;
    public const int MISSION_50 = 49;
    public const int MISSION_51 = 50;
    /// <summary>
    /// MISSION_52 to MISSION_56 are drift_distance tiers of 5000, 16000, 48000, 88000 and 160000 in
    /// scope overall. A report of 50000 with condition more completes the first three.
    /// </summary>
    public const int MISSION_52 = 51;
    public const int MISSION_53 = 52;
    public const int MISSION_54 = 53;
    /// <summary>
    /// MISSION_55's 10000 coin is the largest award in the story group, so a story shortfall from
    /// 5001 to 10000 returns it. Anything larger falls back to the last entry, MISSION_61.
    /// </summary>
    public const int MISSION_55 = 54;
    public const int MISSION_56 = 55;
    /// <summary>
    /// MISSION_57 to MISSION_61 are coin_get tiers of 2000, 10000, 30000, 80000 and 200000;
    /// MISSION_61 also ends the story group.
    /// </summary>
    public const int MISSION_57 = 56;
    public const int MISSION_58 = 57;
    public const int MISSION_59 = 58;
    public const int MISSION_60 = 59;
    public const int MISSION_61 = 60;
    public const int MISSION_62 = 61;
	
	public const int _ID_MAX = 2;
	
	/// <summary>
	/// Group order matches TaskEnum, though lookups go by button-type string rather than by index.
	/// Each group must stay non-empty, because GetTaskInfoArray reads element 0 of every group it
	/// scans. Building the entries reads GameSettings for each task, which happens when the class
	/// is first used.
	/// </summary>
	public static readonly Task[][] datas = new Task[][] {
		// 每日任务
		new Task[] {
			// 局内
			new Task (
				MISSION_1, TaskInfo.BtnTypeEnum.DailyTask.ToString(), TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				318, 324, 
				TaskInfo.TypeEnum.level_pass_daily.ToString(), 
				5,
				"dash", 
				1
			),
			new Task (
				MISSION_3, TaskInfo.BtnTypeEnum.DailyTask.ToString(), TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				317, 323, 
				TaskInfo.TypeEnum.n2o_distance.ToString(), 
				5000,
				"magnet", 
				1
			),
			new Task (
				MISSION_4, TaskInfo.BtnTypeEnum.DailyTask.ToString(), TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.equal.ToString(),
				320, 326, 
				TaskInfo.TypeEnum.guide_base.ToString(), 
				null, 
				"n2o",
				1
			),
			new Task (
				MISSION_5, TaskInfo.BtnTypeEnum.DailyTask.ToString(), TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				321, 327, 
				TaskInfo.TypeEnum.daily_medal_amount.ToString(), 
				10,
				"coin", 
				500
			),
			new Task (
				MISSION_6, TaskInfo.BtnTypeEnum.DailyTask.ToString(), TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				195, 205, 
				TaskInfo.TypeEnum.impact_amount.ToString(), 
				20, 
				"dash", 
				1
			),
			new Task (
				MISSION_8, TaskInfo.BtnTypeEnum.DailyTask.ToString(), TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				194, 204, 
				TaskInfo.TypeEnum.n2o_distance.ToString(), 
				1000,
				"n2o", 
				1
			),
			new Task (
				MISSION_9, TaskInfo.BtnTypeEnum.DailyTask.ToString(), TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				196, 206, 
				TaskInfo.TypeEnum.coin_get.ToString(), 
				300,
				"magnet", 
				1
			),
			new Task (
				MISSION_10, TaskInfo.BtnTypeEnum.DailyTask.ToString(), TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				193, 203, 
				TaskInfo.TypeEnum.daily_singleLevel_medel_amount.ToString(), 
				3, 
				"coin", 
				500
			),
		},
		// 剧情任务
		new Task[] {
			new Task (
				MISSION_11, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				192, 202, 
				TaskInfo.TypeEnum.guide_base.ToString(), 
				null, 
				"coin",
				500
			),
			new Task (
				MISSION_12, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				199, 209, 
				TaskInfo.TypeEnum.level_pass.ToString(), 
				9, 
				"coin", 
				2000
			),
			new Task (
				MISSION_13, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				199, 209, 
				TaskInfo.TypeEnum.level_pass.ToString(), 
				20, 
				"coin", 
				5000
			),
			new Task (
				MISSION_14, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				199, 209, 
				TaskInfo.TypeEnum.level_pass.ToString(), 
				29, 
				"diamond", 
				20
			),
			new Task (
				MISSION_15, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				199, 209, 
				TaskInfo.TypeEnum.level_pass.ToString(), 
				39, 
				"diamond", 
				30
			),
			new Task (
				MISSION_16, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				199, 209, 
				TaskInfo.TypeEnum.level_pass.ToString(), 
				51, 
				"diamond", 
				40
			),
			new Task (
				MISSION_17, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				199, 209, 
				TaskInfo.TypeEnum.level_pass.ToString(), 
				60, 
				"diamond", 
				50
			),
			new Task (
				MISSION_18, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				199, 209, 
				TaskInfo.TypeEnum.level_pass.ToString(), 
				70, 
				"diamond", 
				60
			),
			new Task (
				MISSION_19, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				199, 209, 
				TaskInfo.TypeEnum.level_pass.ToString(), 
				79, 
				"diamond", 
				70
			),
			new Task (
				MISSION_26, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				328, 333, 
				TaskInfo.TypeEnum.charge.ToString(), 
				null, 
				"coin",
				5000
			),			
			new Task (
				MISSION_27, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				200, 210, 
				TaskInfo.TypeEnum.medal_amount.ToString(), 
				20,
				"dash", 
				2
			),
			new Task (
				MISSION_28, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				200, 210,
				TaskInfo.TypeEnum.medal_amount.ToString(), 
				60, 
				"n2o", 
				5
			),
			new Task (
				MISSION_29, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				200, 210, 
				TaskInfo.TypeEnum.medal_amount.ToString(), 
				100,
				"diamond", 
				30
			),
			new Task (
				MISSION_30, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				200, 210, 
				TaskInfo.TypeEnum.medal_amount.ToString(), 
				160, 
				"diamond", 
				50
			),
			new Task (
				MISSION_31, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				200, 210,
				TaskInfo.TypeEnum.medal_amount.ToString(), 
				220, 
				"diamond", 
				70
			),
			new Task (
				MISSION_32, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				201, 211, 
				TaskInfo.TypeEnum.car_upgrade.ToString(), 
				0, 
				"magnet", 
				2
			),
			new Task (
				MISSION_38, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				201, 211, 
				TaskInfo.TypeEnum.car_upgrade.ToString(), 
				1, 
				"diamond", 
				50
			),
			new Task (
				MISSION_33, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				201, 211, 
				TaskInfo.TypeEnum.car_upgrade.ToString(), 
				2, 
				"n2o", 
				2
			),
			new Task (
				MISSION_37, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				201, 211, 
				TaskInfo.TypeEnum.car_upgrade.ToString(), 
				3, 
				"n2o", 
				10
			),
			new Task (
				MISSION_34, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				201, 211, 
				TaskInfo.TypeEnum.car_upgrade.ToString(), 
				4, 
				"diamond", 
				20
			),
			new Task (
				MISSION_36, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				201, 211, 
				TaskInfo.TypeEnum.car_upgrade.ToString(), 
				5, 
				"n2o", 
				10
			),
			new Task (
				MISSION_35, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				201, 211, 
				TaskInfo.TypeEnum.car_upgrade.ToString(), 
				6, 
				"diamond", 
				20
			),
			new Task (
				MISSION_40, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				201, 211, 
				TaskInfo.TypeEnum.car_upgrade.ToString(), 
				7, 
				"dash", 
				25
			),
			new Task (
				MISSION_39, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				201, 211, 
				TaskInfo.TypeEnum.car_upgrade.ToString(), 
				8, 
				"magnet", 
				25
			),
			new Task (
				MISSION_41, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), 
				201, 211, 
				TaskInfo.TypeEnum.car_upgrade.ToString(), 
				9, 
				"n2o", 
				25
			),
			new Task (
				MISSION_42, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				332, 311, 
				TaskInfo.TypeEnum.subdiamond.ToString(), 
				100, 
				"diamond", 
				10
			),
			new Task (
				MISSION_43, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				332, 311, 
				TaskInfo.TypeEnum.subdiamond.ToString(), 
				300, 
				"diamond", 
				30
			),
			new Task (
				MISSION_44, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				332, 311, 
				TaskInfo.TypeEnum.subdiamond.ToString(), 
				500, 
				"diamond", 
				50
			),
			new Task (
				MISSION_45, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				332, 311, 
				TaskInfo.TypeEnum.subdiamond.ToString(),
				800,
				"diamond", 
				80
			),
			new Task (
				MISSION_46, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				332, 311, 
				TaskInfo.TypeEnum.subdiamond.ToString(), 
				1000, 
				"diamond", 
				100
			),
			new Task (
				MISSION_47, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				331, 336, 
				TaskInfo.TypeEnum.subcoin.ToString(), 
				5000, 
				"dash", 
				2
			),
			new Task (
				MISSION_48, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				331, 336, 
				TaskInfo.TypeEnum.subcoin.ToString(), 
				20000, 
				"magnet", 
				5
			),
			new Task (
				MISSION_49, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				331, 336, 
				TaskInfo.TypeEnum.subcoin.ToString(), 
				40000, 
				"n2o", 
				5
			),
			new Task (
				MISSION_50, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				331, 336, 
				TaskInfo.TypeEnum.subcoin.ToString(), 
				120000, 
				"n2o", 
				10
			),
			new Task (
				MISSION_51, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				331, 336, 
				TaskInfo.TypeEnum.subcoin.ToString(), 
				200000, 
				"diamond", 
				100
			),
			new Task (
				MISSION_52, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				330, 335, 
				TaskInfo.TypeEnum.drift_distance.ToString(), 
				5000, 
				"magnet", 
				2
			),
			new Task (
				MISSION_53, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				330, 335, 
				TaskInfo.TypeEnum.drift_distance.ToString(), 
				16000, 
				"dash", 
				5
			),
			new Task (
				MISSION_54, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				330, 335, 
				TaskInfo.TypeEnum.drift_distance.ToString(), 
				48000, 
				"n2o", 
				5
			),
			new Task (
				MISSION_55, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				330, 335, 
				TaskInfo.TypeEnum.drift_distance.ToString(), 
				88000, 
				"coin", 
				10000
			),
			new Task (
				MISSION_56, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				330, 335, 
				TaskInfo.TypeEnum.drift_distance.ToString(), 
				160000, 
				"diamond", 
				100
			),
			new Task (
				MISSION_57, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				329, 334, 
				TaskInfo.TypeEnum.coin_get.ToString(), 
				2000, 
				"magnet", 
				1
			),
			new Task (
				MISSION_58, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				329, 334, 
				TaskInfo.TypeEnum.coin_get.ToString(), 
				10000, 
				"dash", 
				4
			),
			new Task (
				MISSION_59, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				329, 334, 
				TaskInfo.TypeEnum.coin_get.ToString(), 
				30000, 
				"n2o", 
				6
			),
			new Task (
				MISSION_60, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				329, 334, 
				TaskInfo.TypeEnum.coin_get.ToString(), 
				80000, 
				"diamond", 
				60
			),
			new Task (
				MISSION_61, TaskInfo.BtnTypeEnum.StoryTask.ToString(), TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), 
				329, 334, 
				TaskInfo.TypeEnum.coin_get.ToString(), 
				200000, 
				"diamond", 
				100
			),
		},
	};
}
