/*
 * Marks a prop pickup point in the scene view, drawing an icon at its position chosen by its prop
 * type; types other than the four checked get no icon.
 */
using UnityEngine;

[ExecuteInEditMode]
public class PropPointItem : ItemBase {

	public RaceConst.PropItemType type;

	void OnDrawGizmos()
	{
		if(type == RaceConst.PropItemType.N2O)
		{
			Gizmos.DrawIcon(transform.position, "btn_n2o_val.png");
		}
		else if(type == RaceConst.PropItemType.BULLET)
		{
			Gizmos.DrawIcon(transform.position, "bullet.png");
		}
		else if(type == RaceConst.PropItemType.MAGNET)
		{
			Gizmos.DrawIcon(transform.position, "xitieshi.jpg");
		}
		else if(type == RaceConst.PropItemType.DASH)
		{
			Gizmos.DrawIcon(transform.position, "M_share_03.png");
		}
	}
}
