// Stand-in for NGUI's UIGrid: lays its children out in cells of cellWidth x cellHeight, row by row (Horizontal) or column by column (Vertical).
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public delegate void OnReposition();

	public enum Arrangement
	{
		Horizontal,
		Vertical,
	}

	public Arrangement arrangement = Arrangement.Horizontal;
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool sorted = false;
	public bool hideInactive = true;
	public OnReposition onReposition;

	bool mStarted = false;
	bool mReposition = false;

	// Asks for a layout on the next Update.
	public bool repositionNow
	{
		set
		{
			if (value)
			{
				mReposition = true;
				enabled = true;
			}
		}
	}

	void Start()
	{
		mStarted = true;
		Reposition();
		enabled = false;
	}

	void Update()
	{
		if (mReposition) Reposition();
		enabled = false;
	}

	public static int SortByName(Transform a, Transform b)
	{
		return string.CompareOrdinal(a.name, b.name);
	}

	// Places the children (only the active ones when hideInactive; by name when sorted) in their cells,
	// keeping each child's z. Before the grid starts, the layout waits for its Start, as in NGUI.
	public void Reposition()
	{
		if (!mStarted)
		{
			mReposition = true;
			return;
		}
		mReposition = false;

		Transform myTrans = transform;
		List<Transform> children = new List<Transform>();
		for (int i = 0; i < myTrans.childCount; ++i)
		{
			Transform t = myTrans.GetChild(i);
			if (t != null && (!hideInactive || t.gameObject.activeSelf)) children.Add(t);
		}
		if (sorted) children.Sort(SortByName);

		int x = 0;
		int y = 0;
		for (int i = 0; i < children.Count; ++i)
		{
			Transform t = children[i];
			float depth = t.localPosition.z;
			// 0 - a: the first row sits at y 0 rather than -0.
			t.localPosition = (arrangement == Arrangement.Horizontal) ?
				new Vector3(cellWidth * x, 0f - cellHeight * y, depth) :
				new Vector3(cellWidth * y, 0f - cellHeight * x, depth);

			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				++y;
			}
		}

		if (onReposition != null) onReposition();
	}
}
