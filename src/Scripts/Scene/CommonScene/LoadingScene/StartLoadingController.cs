/*
 * Drives the start-up loading screen. Awake releases cached motors and materials, collects garbage
 * and unloads unused assets, then finds the StartLoadingView on the same object. Start begins
 * loading PrimaryScene asynchronously, and Update polls that operation every frame and pushes its
 * progress to the view as a whole percent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StartLoadingController : MonoBehaviour
{
    private StartLoadingView loadingView;
    private AsyncOperation async;
    private int progress;

    void Awake()
    {
        ReleaseAllResources();
        loadingView = GetComponent<StartLoadingView>();
    }

    // Use this for initialization
    void Start()
    {
        StartCoroutine(loadScene("PrimaryScene"));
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
            // AsyncOperation.progress runs from 0 to 1 and the cast truncates, so 0.456 becomes
            // 45. Until the coroutine sets async, the view keeps receiving 0.
            progress = (int)(async.progress * 100);
        }
        loadingView.RefreshProgress(progress);
    }

    /// <summary>
    /// The factories release their objects first, so the following collection and
    /// UnloadUnusedAssets can free what those objects referenced.
    /// </summary>
    public static void ReleaseAllResources()
    {
        MotorFacotry.RelleaseAll();
        MaterialFactory.ReleaseAll();
        System.GC.Collect();
        Resources.UnloadUnusedAssets();
    }

    void OnDestroy()
    {
        
    }
}
