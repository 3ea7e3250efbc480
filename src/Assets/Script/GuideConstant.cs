/*
 * Decides whether each tutorial guide should show and records when one is finished, using
 * per-guide flags in GameSettings where -1 means not yet finished. Finishing guide three or the
 * main guide also completes the overall guide_base task through TaskInfoModel.
 */
using UnityEngine;

public class GuideConstant
{
	public enum DirectionEnum : int
	{
		NONE = 0,
		LEFT = 1,
		TOP,
		RIGHT,
		BOTTOM
	}

	/// <summary>
	/// Only true while none of guides one, two or three is finished, so finishing any of them hides
	/// this guide.
	/// </summary>
	public static bool NeedShowGuideOne ()
	{
		return GameSettings.GuideFinishedOne == -1 && GameSettings.GuideFinishedTwo == -1 && GameSettings.GuideFinishedThree == -1;
	}

	public static void FinishGuideOne ()
	{
		GameSettings.FinishGuideOne ();
	}

	public static bool NeedShowGuideTwo ()
	{
		return false;
	}

	public static void FinishGuideTwo ()
	{
		GameSettings.FinishGuideTwo ();
	}

	public static bool NeedShowGuideThree ()
	{
		return false;
	}

	public static void FinishGuideThree ()
	{
		GameSettings.FinishGuideThree ();

		TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), TaskInfo.TypeEnum.guide_base.ToString());
	}

	public static bool NeedShowGuideSimpleCar ()
	{
		return GameSettings.GuideFinishedSimpleCar == -1;
	}

	public static void FinishGuideSimpleCar ()
	{
		GameSettings.FinishGuideSimpleCar ();
	}

	public static bool NeedShowGuideSimpleCarEquip ()
	{
		return GameSettings.GuideFinishedSimpleCarEquip == -1;
	}

	public static void FinishGuideSimpleCarEquip ()
	{
		GameSettings.FinishGuideSimpleCarEquip ();
	}

	public static bool NeedShowGuideSimpleMain ()
	{
		// The first level must also have been passed.
		return GameSettings.GuideFinishedSimpleMain == -1 && LevelInfoModel.FirstLevelInfo.IsPass;
	}

	public static void FinishGuideSimpleMain ()
	{
		// Also marks the car and car-equip guides finished, so they stop showing afterwards.
		FinishGuideSimpleCar();
		FinishGuideSimpleCarEquip();
		GameSettings.FinishGuideSimpleMain ();

		TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), TaskInfo.TypeEnum.guide_base.ToString());
	}

	/// <summary>
	/// Tests for exactly 1, not merely a value other than -1.
	/// </summary>
	public static bool GuideFinished {
		get {
			return GameSettings.GuideFinishedSimpleMain == 1;
		}
	}
}
