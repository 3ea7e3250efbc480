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
        float tempW = progress / 100f * 220.1f;
        foreground.transform.localScale = new Vector3(tempW, 1, 1);
    }
}
