/*
 * Holds an integer id, set by the second constructor or through Id.
 */
using UnityEngine;

public class PropItemInfo
{
	private int id;
	public PropItemInfo()
	{
	}
	public PropItemInfo(int id, float rateN2O, float rateCrash, float rateMagnet, float rateBomb)
	{
		this.id= id;
	}
	public int Id
	{
		get{return id;}
		set{id = value;}
	}	
}
