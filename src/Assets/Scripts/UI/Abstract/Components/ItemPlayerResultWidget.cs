/*
 * Builds one row of a race result list from a prefab. Create places each row 25 units below the
 * one before it. Init fills in the order, portrait, names and total time, and stores the rank,
 * time and pass flag behind read-only properties. The hero's row is shown in yellow, and other
 * rows lose the record badge.
 */
using UnityEngine;

public class ItemPlayerResultWidget : AbstractWidget
{
	private Color COLOR_HERO = Color.yellow;
	
	public UILabel labelOrder;
	public UISprite imgHead;
	public UILabel labelName;
	public UILabel labelCar;
	public UILabel labelTime;
	public GameObject imgRecord;
	public UILabel labelRecord;
	public GameObject imgLineBottom;

	private RaceRegister player;
	private LevelInfo info;
	private int rank;
	private float time;
	private bool isPassSketchy = true;

	public override void Start()
	{
		base.Start();
	}

	public void UpdateRecord(bool isBreak)
	{
	}

	private void Init(RaceRegister r, int index, int countTotal, int showCount)
	{
		float time = 0f;
		player = r;
		info = LevelInfoModel.GetSelected();

		labelOrder.text = (index + 1) + ".";

		imgHead.spriteName = r.vehicle.imgHead;
		labelName.text = r.vehicle.namePlayer;
		labelCar.text = r.vehicle.carName;
		
		
		if (r.vehicle.isHero)
		{
			labelOrder.color = COLOR_HERO;
			labelName.color = COLOR_HERO;
			labelCar.color = COLOR_HERO;
			labelTime.color = COLOR_HERO;
		}
		else
		{
			// Non-hero rows start from index times a random 30–35 s, so lower places show longer
			// times. For example, index 2 adds 60–70 s before the lap times are summed.
			time += index * UnityEngine.Random.Range(30f, 35f);
			UnityEngine.Object.Destroy(imgRecord);
		}

		foreach (float t in r.timeRecords)
		{
			time += t;
		}
		
		string timeStr;
		if ((int)time > 0)
		{
			timeStr = Utils.convertTime2String(time);
		}
		else
		{
			timeStr = i18n.GetString(StringData.STR_RESULT_UNFINISHED);
		}
		// && binds tighter than ||. A row therefore passes if it finished all rounds in rank or
		// survivor mode, or if its total time is within the level's time limit. Otherwise the row
		// shows the unfinished text.
		if (r.currentLap >= info.Round && (info.ModeId == ModeInfoData.MODE_RANK || info.ModeId == ModeInfoData.MODE_SURVIVOR) || time <= info.TimeLimit)
        {
			timeStr = Utils.convertTime2String(time);
			this.isPassSketchy = true;
        } else
        {
			timeStr = i18n.GetString(StringData.STR_RESULT_UNFINISHED);
			this.isPassSketchy = false;
        }
		labelTime.text = timeStr;
		

		// Only rows at index showCount-1 or later keep their bottom line. With showCount 8, rows
		// 0–6 lose it.
		if (index < showCount - 1)
		{
			UnityEngine.Object.Destroy(imgLineBottom);
		}

		rank = index + 1;
		this.time = time;
	}

	public static ItemPlayerResultWidget Create(GameObject parent, RaceRegister r, int index, int countTotal, int showCount)
	{
		GameObject obj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Component/ItemPlayerResult"));
		obj.transform.parent = parent.transform;
		obj.transform.localPosition = new Vector3(0, -25 * index, 0);
		obj.transform.localScale = parent.transform.localScale;
		obj.transform.localEulerAngles = parent.transform.localEulerAngles;
		obj.GetComponent<ItemPlayerResultWidget>().Init(r, index, countTotal, showCount);

		return obj.GetComponent<ItemPlayerResultWidget>();
	}

	public RaceRegister Player
	{
		get { return player; }
	}

	public int Rank
	{
		get { return rank; }
	}

	public float Time
	{
		get { return time; }
	}

	public bool IsPassSketchy
	{
		get { return isPassSketchy; }
	}
	public LevelInfo LevelInfo
	{
		get { return info; }
	}
}
