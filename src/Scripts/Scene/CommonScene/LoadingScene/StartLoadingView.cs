/*
 * Shows progress by stretching the foreground's X scale from 0 at 0 percent to 220.1 at 100
 * percent; 50 percent, for example, gives 110.05.
 */
using UnityEngine;

public class StartLoadingView : MonoBehaviour
{
    public UITexture foreground;

    void Awake()
    {
        foreground.transform.localScale = new Vector3(0, 1, 1);
    }

    public void RefreshProgress(int progress)
    {
        foreground.transform.localScale = new Vector3(progress / 100f * 220.1f, 1, 1);
    }
}
