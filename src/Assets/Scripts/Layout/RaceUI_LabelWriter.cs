/*
 * Typewriter effect for a UILabel. Setup indexes the visible characters of a string that may hold
 * NGUI colour tags. Update then reveals one more visible character every charSpeed seconds of real
 * time and keeps the tags before it intact. The handler passed to Setup fires once, on the first
 * reveal, and Suspend, Continue and ShowAll adjust the timer that Update reads.
 */
using UnityEngine;

public class RaceUI_LabelWriter : AbstractWidget
{
    UILabel label;
    string strContent;

    int contentLength;

    int[] subIndexs;

    float lastTime;
    float passTime;
    int currentCount;

    const float charSpeed = 0.03f;

    UIEventListener.VoidDelegate notify;

    bool suspended;

    bool notifyPending = true;

    public override void Start()
    {
        base.Start();
        label = gameObject.GetComponent<UILabel>();
    }

    public void Setup(string content, UIEventListener.VoidDelegate handler)
    {
        strContent = content;
        contentLength = strContent.Length;
        //计算在不包含标签时文字的长度
        subIndexs = new int[contentLength];
        int count = 0;
        for (int i = 0; i < contentLength; )
        {
            if (strContent[i] == '[')
            {
                // A '[' starts a tag: '[-]' is skipped as 3 characters and any other tag as 8,
                // such as [ff0000]. For "[ff0000]Hi[-]" subIndexs becomes {9, 10} and count
                // becomes 2, so one revealed character is Substring(0, 9), "[ff0000]H".
                i += strContent[i + 1] == '-' ? 3 : 8;
            }
            else
            {
                // Stores the end offset, one past each visible character, which Update uses as the
                // Substring length.
                subIndexs[count++] = ++i;
            }
        }
        contentLength = count;
        gameObject.SetActive(true);

        notify = handler;
        
        // A negative lastTime makes the first Update only record the clock, so time before that
        // frame is not counted.
        lastTime = -1f;
        currentCount = 0;
        passTime = 0;
        if (label != null)
        {
            label.text = string.Empty;
        }
        notifyPending = true;
    }

    void Update()
    {
        if (strContent == null || suspended)
            return;

        float time = Time.realtimeSinceStartup;
        if (lastTime > 0 && currentCount < contentLength)
        {
            passTime += (time - lastTime);
          
            // At 0.03 s per character, 0.1 s of passTime gives index 3, and the count is clamped
            // to contentLength. Content with no visible characters leaves contentLength at 0, so
            // nothing is revealed and the handler never fires.
            int index = (int)(passTime / charSpeed);
            if (index > currentCount)
            {
                currentCount = index > contentLength ? contentLength : index;
                label.text = strContent.Substring(0, subIndexs[currentCount - 1]);
                if(notifyPending)
                {
                    notify(cachedGameObject);
                    notifyPending = false;
                }
            }
        }
        lastTime = time;
    }
    public bool Finished
    {
        get
        {
            // Also true when the content has no visible characters, since both values are then 0.
            return currentCount == contentLength;
        }
    }
    public void ShowAll()
    {
        lastTime = 1f;      // 大于contentLength * charSpeed, 一帧完成
    }

    public void Suspend()
    {
        suspended = true;
    }
    public void Continue()
    {
        suspended = false;
        // Restarting the clock here keeps the suspended interval out of passTime.
        lastTime = Time.realtimeSinceStartup;
    }
}
