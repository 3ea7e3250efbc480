/*
 * Slides the object from posOut to its in position with an OutCubic ease over 0.2 seconds, the
 * same way the scale switch works for scale. With playOnStart, StartInvoke runs after delay and
 * marks the widget ready only if no BorderWidget is attached; Update then calls In, which sets
 * posIn so it happens once. Without playOnStart, Start calls Init right away. Init fixes posIn
 * from the current position or from posFix and derives speed from the distance.
 */
using UnityEngine;

public class SwitchWidget : AbstractWidget
{
    public bool playOnStart = true;

    public float speed = 8f;

    private Vector3? pos = null;
    private Vector3? posIn = null;
    /// <summary>
    /// Set by StartInvoke or from outside through IsReady; with a BorderWidget attached, that
    /// outside setter is the only way the automatic slide-in starts.
    /// </summary>
    private bool isReady = false;

    #region in and out
    public Vector3 posOut;

    public bool isPosFix = false;
    public Vector3 posFix;

    public float delay = 0f;

    private float time = 0.2f;

    #region use in sub class
    #region value
    private float speedActual;

    private float elapsed = 0f;

    private Vector3? posStart = null;

    private Vector3 posOffset;

    #endregion

    public override void Start()
    {
        base.Start();

        if (playOnStart)
        {
            Invoke("StartInvoke", delay);
        }
        else
        {
            Init();
        }
    }

    /// <summary>
    /// check widget completed
    /// </summary>
    protected void StartInvoke()
    {
        if (null == gameObject.GetComponent<BorderWidget>())
        {
            isReady = true;
        }
    }

    void Update()
    {
        // After In, posIn is always set and can never be made null again, so this automatic In
        // runs at most once.
        if (posIn == null && isReady)
        {
            In();
        }
    }

    void FixedUpdate()
    {
        if (null != pos)
        {
            elapsed += Time.deltaTime;

            if (elapsed < time)
            {
                Vector3 position = new Vector3();
                position.x = Easing.OutCubic(elapsed, posStart.Value.x, posOffset.x, time);
                position.y = Easing.OutCubic(elapsed, posStart.Value.y, posOffset.y, time);
                position.z = Easing.OutCubic(elapsed, posStart.Value.z, posOffset.z, time);

                transform.localPosition = position;
            }
            else
            {
                transform.localPosition = pos.Value;

                elapsed = 0f;
                pos = null;
                posStart = null;
            }
        }
    }

    public void Init()
    {
        //init speed
        if (!isPosFix)
        {
            // Without posFix, the position at Init time becomes the in position, which is why In
            // calls Init before moving the object to posOut.
            posIn = transform.localPosition;
        }
        else
        {
            posIn = posFix;
        }

        Vector3 off = posIn.Value - posOut;

        // speed is the larger of the x and y distances divided by time; for example posIn (300,
        // 40) and posOut (0, 0) give 300 / 0.2 = 1500. The easing in FixedUpdate does not read it.
        speed = (Mathf.Max(Mathf.Abs(off.x), Mathf.Abs(off.y))) / time;
    }
    #endregion
    #endregion

    public void In()
    {
        if (null == posIn)
        {
            Init();
        }

        // Jumping to posOut first makes every In play the full slide.
        transform.localPosition = posOut;

        Pos = posIn;
    }

    public void Out()
    {
        Pos = posOut;
    }

    public void Reset()
    {
        // Reset only places the object, so a tween still running in FixedUpdate keeps moving it
        // afterwards.
        transform.localPosition = posOut;
    }

    public Vector3? Pos
    {
        set
        {
            pos = value;

            speedActual = speed;

            posStart = transform.localPosition;

            posOffset = pos.Value - posStart.Value;
        }
    }

    public Vector3 PosIn
    {
        // Reading this before Init or In has set posIn throws, because the nullable has no value.
        get { return posIn.Value; }
        set { posIn = value; }
    }

    /// <summary>
    /// 用于计算ViewBorder速度
    /// </summary>
    public Vector3 PosOffset
    {
        get { return posOffset; }
    }

    public bool IsReady
    {
        set { isReady = value; }
    }

    public float Duration
    {
        get { return time; }
    }
}
