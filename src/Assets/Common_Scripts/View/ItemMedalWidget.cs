/*
 * A single medal slot with two exclusive looks. SetStateGetted destroys the empty background and
 * shows the medal; SetStateNull does the reverse. Each slot can therefore be set only once.
 */
using UnityEngine;

public class ItemMedalWidget : AbstractWidget
{
    public GameObject background;
    public GameObject imgMedal;

    void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void SetStateGetted()
    {
        Destroy(background);
        imgMedal.SetActive(true);
    }

    public void SetStateNull()
    {
        Destroy(imgMedal);
        background.SetActive(true);
    }
}
