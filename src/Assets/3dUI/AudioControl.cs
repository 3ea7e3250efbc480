/*
 * Makes sure one background-music object and one sound-effect object exist, reusing tagged objects
 * already in the scene or else creating them from the assigned prefabs. Newly created music is
 * started or silenced according to GameSettings.MusicSwitch.
 */
using UnityEngine;

public class AudioControl: MonoBehaviour
{
    GameObject soundBackground;
    GameObject soundEffect;
    public GameObject soundBackgroundPrefab;
    public GameObject soundEffectPrefab;
    void Awake()
    {
        soundBackground = GameObject.FindGameObjectWithTag("SoundBackground");
        // A tagged object that already exists is kept as it is, so the switch below only applies
        // to music created here.
        if (null == soundBackground && null != soundBackgroundPrefab)
        {
            soundBackground = Instantiate(soundBackgroundPrefab) as GameObject;
            switch (GameSettings.MusicSwitch)
            {
                case 1:
                    soundBackground.audio.Play();
                    break;
                case 0:
                    // Switch value 0 disables the TweenVolume component as well as stopping
                    // playback.
                    soundBackground.GetComponent<TweenVolume>().enabled = false;
                    soundBackground.audio.Stop();
                    break;
                // Any switch value other than 1 or 0 leaves the new music source as the prefab set
                // it up.
                default:
                    break;
            }
        }

        soundEffect = GameObject.FindGameObjectWithTag("SoundEffect");
        if (null == soundEffect && null != soundEffectPrefab)
        {
            soundEffect = Instantiate(soundEffectPrefab) as GameObject;
        }
    }


}
