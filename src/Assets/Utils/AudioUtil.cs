/*
 * Static helpers that look up the tagged background-music and sound-effect objects on every call
 * and drive their AudioSource according to GameSettings.MusicSwitch and SoundSwitch. If a tagged
 * object is missing, the call does nothing.
 */
using UnityEngine;

public class AudioUtil
{
    #region BGM部分

    /// <summary>
    /// With switch 1, a track that is already playing is left running rather than restarted. With
    /// 0, playing music is stopped.
    /// </summary>
    public static void PlayBackgroundMusic()
    {
        GameObject obj = GameObject.FindGameObjectWithTag("SoundBackground");
        if (null != obj)
        {
            switch (GameSettings.MusicSwitch)
            {
                case 1:
                    if (!obj.audio.isPlaying)
                    {
                        obj.audio.Play();
                    }
                    break;
                case 0:
                    if (obj.audio.isPlaying)
                    {
                        obj.audio.Stop();
                    }
                    break;
                default:
                    break;
            }
        }
    }


    /// <summary>
    /// Stops the music whatever MusicSwitch holds.
    /// </summary>
    public static void StopBackgroundMusic()
    {
        GameObject obj = GameObject.FindGameObjectWithTag("SoundBackground");
        if (null != obj)
        {
            obj.audio.Stop();
        }
    }


    #endregion

    #region Effect部分

    /// <summary>
    /// Replacing the clip and calling Play cuts off the previous effect, so only one effect sounds
    /// through this source at a time. Any SoundSwitch above zero counts as on.
    /// </summary>
    public static void PlaySoundEffect(AudioClip clip)
    {
        int switchid = GameSettings.SoundSwitch;

        GameObject obj = GameObject.FindGameObjectWithTag("SoundEffect");
        if (null != obj && switchid > 0)
        {
            obj.audio.clip = clip;
            obj.audio.Play();
        }

    }

    public static void StopSoundEffect()
    {
        GameObject obj = GameObject.FindGameObjectWithTag("SoundEffect");
        if (null != obj)
        {
            obj.audio.clip = null;
            obj.audio.Stop();
        }
    }

    #endregion
}
