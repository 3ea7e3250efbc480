/*
 * Flashes a UITexture. Each time the object is enabled, alpha restarts at 0.1 and rises at 4 per
 * real-time second; after reaching 1 it falls at the same rate, and the object deactivates itself
 * once alpha drops below 0. ShowScreenFlash starts the flash by activating the object.
 */
using UnityEngine;

public class ScreenChange : MonoBehaviour
{
    private UITexture screenBackground;

    private float lastTime;

    void Awake()
    {
        screenBackground = gameObject.GetComponent<UITexture>();
    }

    void OnEnable()
    {
        lastTime = Time.realtimeSinceStartup;
        screenBackground.alpha = 0.1f;
        step = 4f;
    }

    void Update()
    {
        // Real time is used, so the flash keeps running even when Time.timeScale is 0.
        float currentTime = Time.realtimeSinceStartup;

        float deltaTime = currentTime - lastTime;

        screenBackground.alpha += deltaTime * step;

        if (screenBackground.alpha >= 1 && step > 0)
        {
            step = -step;
        }
        else if (screenBackground.alpha < 0 && step < 0)
        {
            screenBackground.cachedGameObject.SetActive(false);
        }

        lastTime = currentTime;
    }

    public void ShowScreenFlash()
    {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// The 6 set here is replaced by 4 in OnEnable before any Update runs.
    /// </summary>
    private float step = 6f;
    private GameObject obj;
}
