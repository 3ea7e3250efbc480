/*
 * Describes one paint entry with two material image names, two colors, a type id, a buy id and a
 * locked flag. The constructor turns the packed int colors into Unity colors, maps missing type
 * and buy ids to -1, and then takes the locked state from GameSettings rather than from its
 * caller. Afterwards every field is read and written through plain properties.
 */
using UnityEngine;

public class YiFuPaintInfo
{
    int id;
    string matImg;
    string matImg1;
    Color color1;
    Color color2;
    
    int typeId;
    bool locked;
    int buyId;
    
    public YiFuPaintInfo(int id, string matImg, string matImg1, int color1, int color2, 
        int? typeId, bool locked, int? buyId) {
        this.id = id;
        this.matImg = matImg;
        this.matImg1 = matImg1;
        // The packed int colors are turned into Unity Color values once, here, through
        // Utils.Int2Color; Color1 and Color2 return the converted values.
        this.color1 = Utils.Int2Color(color1);
        this.color2 = Utils.Int2Color(color2);
        // A null type id or buy id becomes -1, so both properties return plain ints.
        this.typeId = typeId!=null? typeId.Value : -1; 
        this.locked = locked;
        this.buyId = buyId!=null? buyId.Value : -1; 
        // This replaces the locked value assigned a few lines above. It runs last so that
        // GameSettings.GetYiFuPaintLocked receives the object with every other field already set.
        this.locked = GameSettings.GetYiFuPaintLocked(this);
    }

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
}
