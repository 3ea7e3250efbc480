/*
 * Drives one item slot in the race HUD. spriteProgress holds the fill amount, the count label
 * greys the icon out at zero, and the cost label comes from the buy info of an equipment entry.
 * CurrentItem shows the slot for a non-negative item and hides it for a negative one. ItemCount
 * only tracks real counts when isProp is set.
 */
using UnityEngine;

public class RaceUI_ItemProgress : AbstractWidget
{
    public UISprite spriteItem;
    public UISprite spriteItemGry;
    public UISprite spriteProgress;
    public UISprite spriteItemBackground;
    public UILabel labelCount;
    public UISprite spriteCountBackgorund;
    public UISprite spriteCost;
    public UILabel labelCost;
    private BuyInfo buyInfo;
    
    public bool isProp = false;

    /// <summary>
    /// Starts at -1 before any count is set, and Start writes it to labelCount, so the label reads
    /// -1 until ItemCount changes it.
    /// </summary>
    private int itemCount = -1;
    /// <summary>
    /// -100 differs from -1, so the first assignment of any value to CurrentItem, including -1,
    /// passes its change check and shows or hides the slot.
    /// </summary>
    private int currentItem = -100;


    public override void Start()
    {
        base.Start();

        if (this.labelCount != null)
        {
            this.labelCount.text = this.itemCount.ToString();
        }
        this.ItemProgress = 0f;
    }

    /// <summary>
    /// Cancels all pending Invoke calls on this component, then hides the GameObject.
    /// </summary>
    public void Reset()
    {
        CancelInvoke();
        SetActive(false);
    }

    public int CurrentItem
    {
        get { return currentItem; }
        set {
            if (currentItem != value)
            {
                currentItem = value;
                if (currentItem < 0)
                {
                    this.spriteItem.spriteName = null;
                    SetActive(false);
                }
                else
                {
                    // Only the UpdateRandom invoke is cancelled here, whereas Reset cancels every
                    // pending invoke.
                    CancelInvoke("UpdateRandom");
                    SetActive(true);
                }
            }

        }
    }
    public void SetActive(bool enable)
    {
        gameObject.SetActive(enable);
    }

    /* Fill amount of spriteProgress */
    public float ItemProgress
    {
        get { return this.spriteProgress.fillAmount; }
        set { this.spriteProgress.fillAmount = value; }
    }

    public void SetEquipInfo(int index)
    {
        // index selects an entry from EquipInfoData.datas, its BuyId is looked up, and the cost
        // label shows that entry's Currency value.
        buyInfo = BuyInfoModel.GetInfo(EquipInfoData.datas[index].BuyId);
        labelCost.text = buyInfo.Currency.ToString();
    }

    public BuyInfo GetBuyInfo()
    {
        return buyInfo;
    }
    public int ItemCount
    {
        get { return itemCount; }
        set
        {
            // For non-prop slots the count is pinned to 0, and the label and grey sprite are left
            // as they are.
            if (isProp)
            {
                // Nothing is stored when labelCount is unassigned or the value is unchanged, so a
                // repeated value does not rewrite the label or the grey sprite.
                if (this.itemCount != value && this.labelCount != null)
                {
                    this.itemCount = value;
                    this.labelCount.text = this.itemCount.ToString();
                    // 数目为0
                    if (this.itemCount == 0)
                    {
                        this.spriteItemGry.gameObject.SetActive(true);
                        if (!RaceConst.IsNewGuideLevel)
                        {
                        }
                    }
                    else
                    {
                        this.spriteItemGry.gameObject.SetActive(false);
                    }
                }

            }
            else
            {
                this.itemCount = 0;
            }
        }
    }
}
