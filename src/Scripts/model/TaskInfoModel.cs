/*
 * Lookup and progress helpers over TaskInfoData.datas. They find a group by button type (cached),
 * count tasks waiting to be claimed, pick a task whose award covers a currency shortfall, and find
 * a task by id. They also report progress, passing matching tasks to GameSettings.CompletedTask.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class TaskInfoModel
{
	public TaskInfoModel()
	{
	}

	/// <summary>
	/// Caches every requested type, including a miss, which is stored as an empty array. A found
	/// group is the same array datas holds, so changes to its tasks are seen everywhere.
	/// </summary>
	private static Dictionary<string, TaskInfo[]> taskInfoDictionary = new Dictionary<string, TaskInfo[]>();
	// 根据按钮类型获取任务清单数组
	public static TaskInfo[] GetTaskInfoArray(string type)
	{
		if (taskInfoDictionary.ContainsKey(type))
		{
			return taskInfoDictionary[type];
		}
		
		TaskInfo[] result = new TaskInfo[] {};
		for (int i=0; i<TaskInfoData.datas.Length; i++) 
		{
			if (type.Equals(TaskInfoData.datas[i][0].Type))
			{
				result = TaskInfoData.datas[i];
				break;
			}
		}
		
		taskInfoDictionary.Add(type, result);
		
		return taskInfoDictionary[type];
	}
	
	// 获取可领取任务数
	public static int GetCountWaitToGet()
	{
		int count = 0;
		for (int i=0; i<TaskInfoData.datas.Length; i++)
		{
			for (int j=0; j<TaskInfoData.datas[i].Length; j++)
			{
				TaskInfo info = TaskInfoData.datas[i][j];
				// Counts completed but unclaimed tasks across both groups; these are the tasks the
				// task screen sorts to the top.
				if (info.IsCompleted && !info.IsGot)
				{
					count++;
				}
			}
		}
		return count;
	}
	
	// 根据货币缺口获取匹配的任务信息
	public static TaskInfo GetSuitedTaskInfo(string type, int lackCurrency)
	{
		TaskInfo[] array = GetTaskInfoArray(type);
		foreach (TaskInfo info in array)
		{
			// Returns the first entry, in array order, whose award count reaches the shortfall,
			// whatever its award type. If none does, it returns the last entry, or null for an
			// empty group.
			if (info.CountAward >= lackCurrency)
			{
				return info;
			}
		}
		return array.Length > 0 ? array[array.Length - 1] : null;
	}
	
	// 根据任务ID获取任务
	public static TaskInfo GetTaskInfo(int taskId)
	{
		for (int i=0; i<TaskInfoData.datas.Length; i++)
		{
			for (int j=0; j<TaskInfoData.datas[i].Length; j++)
			{
				TaskInfo info = TaskInfoData.datas[i][j];
				if (info.Id == taskId)
				{
					return info;
				}
			}
		}
		return null;
	}
	
	public static void CompleteTask(string scope, string condition, string typeTask, float? countTask = null)
	{
		for (int i=0; i<TaskInfoData.datas.Length; i++)
		{
			foreach (TaskInfo task in TaskInfoData.datas[i])
			{
				// The comparison mode comes from the condition argument; the task's own Condition
				// field is not read here.
				if (task.Scope.Equals(scope) && task.TypeTask.Equals(typeTask)) 
				{
					// 注意这里将countTask相关信息格式化为浮点数, 是为了兼容byte类型与float之间的比较
					if (null == countTask)
					{
						// With no count, every task of that scope and type is completed without
						// any comparison.
						GameSettings.CompletedTask(task);
					} 
					else if (condition.Equals(TaskInfo.ConditionEnum.equal.ToString()) && task.CountTask == countTask.Value) 
					{
						Debug.Log("complete task " + task.Desc);
						GameSettings.CompletedTask(task);
					} 
					else if (condition.Equals(TaskInfo.ConditionEnum.more.ToString()) && task.CountTask <= countTask.Value) 
					{
						GameSettings.CompletedTask(task);
					}
				}
			}
		}
	}
	
	public static void CompleteTask4Level(LevelInfo levelInfo, string scope, string condition, string typeTask, float? countTask)
	{
		// Progress counts only in racing levels; reports from other levels are ignored.
		if (levelInfo.IsRacingLevel)
		{
			CompleteTask(scope, condition, typeTask, countTask);
		}
	}
}
