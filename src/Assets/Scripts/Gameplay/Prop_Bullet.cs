/*
 * Counted timed prop. Each pickup also adds one to the bullet count in GameSettings.
 */
using UnityEngine;

public class Prop_Bullet : Props
{

    public Prop_Bullet(float fullTime, int count)
        : base(fullTime, count)
    {
    }

    public override void EatAProp()
    {
        base.EatAProp();
        GameSettings.AddCountBullet(1);
    }
}
