/*
 * Shows a level's earned medals on a fixed list of medal slots assigned in the inspector.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemMedalListWidget : AbstractWidget
{
    public List<ItemMedalWidget> medalList;

    void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void SetMedal(int count)
    {
        // The first count slots show medals and the rest show empty, so count 2 with 3 slots marks
        // slots 0 and 1 as got and slot 2 as empty. count must not exceed medalList.Count. Zero or
        // less destroys the whole panel.
        if(count > 0)
        {
            for (int index = 0; index < count; index++)
            {
                medalList[index].SetStateGetted();
            }

            for (int index = count; index < medalList.Count; index++)
            {
                medalList[index].SetStateNull();
            }
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
}
