/*
 * Holds one paint choice for a car: its id, owning car id, two texture names, two colours, a type
 * id, a buy id and a lock flag, plus a multi-line text dump for logs.
 */
using UnityEngine;

public class PaintInfo
{
	private int id;
	public int Id
	{
		get
		{
			return this.id;
		}
		set
		{
			this.id = value;
		}
	}
	private int carId;
	public int CarId
	{
		get
		{
			return this.carId;
		}
		set
		{
			this.carId = value;
		}
	}
	private string matImg1;
	public string MatImg1
	{
		get
		{
			return this.matImg1;
		}
		set
		{
			this.matImg1 = value;
		}
	}
	private string matImg;
	public string MatImg
	{
		get
		{
			return this.matImg;
		}
		set
		{
			this.matImg = value;
		}
	}
	private Color color1;
	public Color Color1
	{
		get
		{
			return this.color1;
		}
		set
		{
			this.color1 = value;
		}
	}
	private Color color2;
	public Color Color2
	{
		get
		{
			return this.color2;
		}
		set
		{
			this.color2 = value;
		}
	}
	private int typeId;
	public int TypeId
	{
		get
		{
			return this.typeId;
		}
		set
		{
			this.typeId = value;
		}
	}
	private bool locked;
	public bool Locked
	{
		get
		{
			return this.locked;
		}
		set
		{
			this.locked = value;
		}
	}
	private int buyId;
	public int BuyId
	{
		get
		{
			return this.buyId;
		}
		set
		{
			this.buyId = value;
		}
	}
	/// <summary>
	/// Colours come in as ints and go through Utils.Int2Color; a missing typeId or buyId becomes
	/// -1.
	/// </summary>
	public PaintInfo(int id, int carId, string matImg, string matImg1, int color1, int color2, int? typeId, bool locked, int? buyId)
	{
		this.id = id;
		this.carId = carId;
		this.matImg = matImg;
		this.matImg1 = matImg1;
		this.color1 = Utils.Int2Color(color1);
		this.color2 = Utils.Int2Color(color2);
		this.typeId = ((!typeId.HasValue) ? -1 : typeId.Value);
		this.locked = locked;
		this.buyId = ((!buyId.HasValue) ? -1 : buyId.Value);
		// Runs last so GameSettings.GetPaintLocked sees the filled object; its answer replaces the
		// locked argument, which only seeds the field meanwhile.
		this.locked = GameSettings.GetPaintLocked(this);
	}
	public override string ToString()
	{
		// Each field on its own line after a label, separated by CRLF.
		return string.Concat(new object[]
		{
			"id:",
			this.id,
			"\r\ncarId:",
			this.carId,
			"\r\nmatImg:",
			this.matImg,
			"\r\nmatImg1:",
			this.matImg1,
			"\r\ncolor1:",
			this.color1,
			"\r\ncolor2:",
			this.color2,
			"\r\ntypeId:",
			this.typeId,
			"\r\nlocked",
			this.locked,
			"\r\nbuyId:",
			this.buyId
		});
	}
}
