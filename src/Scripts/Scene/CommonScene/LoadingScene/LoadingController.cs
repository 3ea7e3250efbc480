/*
 * Loads the scene named by Constant.SceneName2Load asynchronously and shows its progress. Awake
 * first releases resources through StartLoadingController, and Start launches the loading
 * coroutine. Every frame, Update turns the operation's 0–1 progress into a truncated percent, so
 * 0.456 shows 45. Update shows 0 until the operation exists.
 */
using System.Collections;
using UnityEngine;

public class LoadingController : MonoBehaviour
{
    private LoadingView loadingView;
    private AsyncOperation async;
    private int progress;

    void Awake()
    {
        StartLoadingController.ReleaseAllResources();
        loadingView = GetComponent<LoadingView>();
    }

    // Use this for initialization
    void Start()
    {
        StartCoroutine(loadScene(Constant.SceneName2Load));
    }

    IEnumerator loadScene(string secenName)
    {
        async = Application.LoadLevelAsync(secenName);
        yield return async;
    }

    public void Update()
    {
        if (async != null)
        {
            progress = (int)(async.progress * 100);
        }
        loadingView.RefreshProgress(progress);
    }
}
