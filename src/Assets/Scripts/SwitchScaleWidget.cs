/*
 * Eases localScale between scaleOut and scaleIn with an OutCubic curve over 0.3 seconds. Assigning
 * Scale records the target, the current scale as the start, and their difference. FixedUpdate then
 * advances elapsed and writes the eased scale until the time is used up, then snaps to the target
 * and clears the state. With playOnStart and scaleAble, Start sets the out scale and calls In
 * after delay.
 */
using UnityEngine;

public class SwitchScaleWidget : AbstractWidget
{
    public bool playOnStart = true;

    #region in and out
    public Vector3 scaleIn;

    public Vector3 scaleOut;

    public bool scaleAble = true;

    public float delay = 0f;

    private float time = 0.3f;

    #region use in sub class
    #region value

    /// <summary>
    /// Null means no animation is running, and FixedUpdate checks this first.
    /// </summary>
    private Vector3? scale = null;

    private float elapsed = 0f;

    private Vector3? scaleStart = null;

    private Vector3 scaleOffset;

    #endregion

    public override void Start()
    {
        base.Start();

        if (playOnStart)
        {
            if (scaleAble)
            {
                transform.localScale = scaleOut;

                Invoke("StartInvoke", delay);
            }
        }
        else
        {
            // need to init value in sub class
        }
    }

    protected void StartInvoke()
    {
        In();
    }

    void FixedUpdate()
    {
        if (null != scale && scaleAble)
        {
            // Time.deltaTime read inside FixedUpdate returns the fixed step, so the 0.3 seconds
            // are counted in physics steps.
            elapsed += Time.deltaTime;

            if (elapsed < time)
            {
                Vector3 easedScale = new Vector3();
                easedScale.x = Easing.OutCubic(elapsed, scaleStart.Value.x, scaleOffset.x, time);
                easedScale.y = Easing.OutCubic(elapsed, scaleStart.Value.y, scaleOffset.y, time);
                easedScale.z = Easing.OutCubic(elapsed, scaleStart.Value.z, scaleOffset.z, time);

                transform.localScale = easedScale;
            }
            else
            {
                // Snapping to the exact target guarantees the final scale, because the last eased
                // sample falls short of time.
                transform.localScale = scale.Value;

                elapsed = 0f;
                scale = null;
                scaleStart = null;
            }
        }
    }
    #endregion
    #endregion

    public void In()
    {
        // In always restarts from scaleOut, while Out eases from whatever the current scale is.
        transform.localScale = scaleOut;
        Scale = scaleIn;
    }

    public void Out()
    {
        Scale = scaleOut;
    }

    /// <summary>
    /// The value must be non-null, because .Value is read right away to compute the offset.
    /// </summary>
    public Vector3? Scale
    {
        set
        {
            scale = value;
            scaleStart = transform.localScale;
            scaleOffset = scale.Value - scaleStart.Value;
        }
    }
}
