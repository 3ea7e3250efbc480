/*
 * Plays a racer's in-game audio. Setup attaches engine, skid and one-shot AudioSources to this
 * object, Update bends engine pitch with the MotorControl's speed, and the public methods let race
 * code trigger crashes, coins, countdowns, mode loops and background music. Clips come from
 * raceSounds indexed by SoundType, and each looping type gets one lazily created AudioSource in
 * audioSources. Setup must run first, because Update, the play helpers and pause/resume all use
 * the sources and arrays it creates. Most play paths return early once the race has finished or
 * GameSettings.SoundSwitch is 0.
 */
using System;
using UnityEngine;
using System.Collections;

public class SoundController : MonoBehaviour
{
    /// <summary>
    /// Members up to AUDIO_EXPLODE are indices into raceSounds, so the inspector array must list
    /// clips in this order. AUDIO_COUNT (25) sizes audioSources and playCounts, and AUDIO_EXPLODE
    /// (26) lies past it. The last four names are aliases that share an index with earlier members.
    /// </summary>
    public enum SoundType
    {
        AUDIO_BRAKELOOP = 0,
        AUDIO_CARCTR,
        AUDIO_CARSPD,
        AUDIO_COUNTDOWN,
        AUDIO_CRASH,
        AUDIO_CRASHIMPACT,
        AUDIO_CRASHROADBLOCK,
        AUDIO_DANGROUSLOOP,
        AUDIO_EATBOX,
        AUDIO_EATCOIN,
        AUDIO_EATN2O,
        AUDIO_MODEIMPACTKILL,
        AUDIO_MODESURVIVOR,
        AUDIO_MODETIME,
        AUDIO_BIGCAR,
        AUDIO_SMALLCAR,
        AUDIO_CARMULTI,
        AUDIO_CARSOLO,
        AUDIO_READYGO,
        AUDIO_USEDASH,
        AUDIO_USEMAGNET,
        AUDIO_USEN2O,
        AUDIO_CARIMP,
        AUDIO_USEBullet,
        AUDIO_USEAttack,
        AUDIO_COUNT,        
        AUDIO_EXPLODE,
        AUDIO_RACE_START = AUDIO_CARMULTI,
        AUDIO_BGM = AUDIO_CARSOLO,
        CAR_PASS = AUDIO_BIGCAR,
        MINI_CAR_PASS = AUDIO_SMALLCAR
    }
    
    public AudioClip[] raceSounds;
    public float engineVolume = 1;
    public float crashVolume = 1;
    public float backgroundVolume = 0.6f;

    private AudioSource[] audioSources;
    /// <summary>
    /// Counts how many limited one-shots of each type are still sounding. The PlayOneShot coroutine
    /// raises the count when it starts a clip and lowers it when the clip ends.
    /// </summary>
    private int[] playCounts;
    
    private AudioClip backgroundSound;
    private AudioSource engineAudio;
    private AudioSource skidAudio;
    private AudioSource backgroundAudio;
    private AudioSource toolAudio;
    
    MotorControl motor;
    /// <summary>
    /// Passes the volume from PlaySoundOneShot to the coroutine it starts. The coroutine reads it
    /// before its first yield, so it gets the value set by that same call.
    /// </summary>
    float tmpVol;
    /// <summary>
    /// Time of the last coin sound, used to throttle PlayEatCoin.
    /// </summary>
    float lastCoinTime;
    AudioSource audio10Sec;
    AudioSource audioMode;

    public void Setup(RaceResource res, MotorControl motor)
    {
        this.motor = motor;

        this.backgroundSound = res.BackgroundMusic;
        
        this.engineVolume = 1;
        this.engineAudio = base.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        this.engineAudio.loop = true;
        // GetEngineAudio reads motor.motorInfo, so the motor must be assigned above before this
        // line runs.
        this.engineAudio.clip = this.GetEngineAudio();
        this.engineAudio.volume = this.engineVolume;
        this.engineAudio.Stop();
        
        this.skidAudio = base.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        this.skidAudio.loop = true;
        this.skidAudio.clip = this.GetSound(SoundType.AUDIO_BRAKELOOP);
        // The skid loop runs silently from the start; PlaySkid only changes its volume instead of
        // starting and stopping it.
        this.skidAudio.volume = 0f;
        if(GameSettings.SoundSwitch == 1) this.skidAudio.Play();
        
        this.toolAudio = base.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        this.toolAudio.loop = false;
        this.toolAudio.playOnAwake = false;
        
        playCounts = new int[(int)SoundType.AUDIO_COUNT];
        audioSources = new AudioSource[(int)SoundType.AUDIO_COUNT];
    }

    void Update()
    {
        // Before Setup, motor is null, so Update does nothing.
        if (this.motor == null || this.motor.RaceFinished) return;
            
        this.engineAudio.volume = 0.25f;
        // At speed 0 the pitch is 0.8, and at speed equal to wantedShiftSpeed it is 1.8.
        this.engineAudio.pitch = 0.8f + this.motor.speed / this.motor.wantedShiftSpeed;
    }
    
    AudioSource PlaySoundLoop(SoundType t, float volume)
    {
        if (this.motor == null || this.motor.RaceFinished) return null;
        if (0 == GameSettings.SoundSwitch) return null;
            
        // Each type's looping source is created once and then reused, so a repeated call restarts
        // the clip rather than layering it.
        if(audioSources[(int)t] == null)
        {
            audioSources[(int)t] = base.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
            audioSources[(int)t].playOnAwake = false;
            audioSources[(int)t].loop = true;
        }

        AudioSource audio = audioSources[(int)t];
        audio.clip = GetSound(t);
        audio.volume = volume;
        audio.Play();
        return audio;
    }
        
    AudioSource PlaySoundOneShot(SoundType t, float volume, int limit)
    {
        if (this.motor == null || this.motor.RaceFinished) return null;
        if (0 == GameSettings.SoundSwitch) return null;
            
        // A positive limit caps how many copies of one sound overlap. PlayCrash passes 3, so a
        // fourth crash while three are still sounding is dropped. A limit of 0 plays every time.
        // toolAudio is returned even when the sound is dropped.
        if(limit > 0)
        {
            if(playCounts[(int)t] < limit)
            {
                tmpVol = volume;
                StartCoroutine(PlayOneShot(t));
            }
        }
        else
        {
            toolAudio.PlayOneShot(GetSound(t), volume);
        }

        return toolAudio;
    }
    
    AudioClip GetSound(SoundType t)
    {
        return raceSounds[(int)t];
    }
    
    IEnumerator PlayOneShot(SoundType t)
    {
        AudioClip clip = GetSound(t);
        toolAudio.PlayOneShot(clip, tmpVol);
        playCounts[(int)t]++;
        
        // The slot is held for the clip's length in scaled game time before it is released.
        yield return new WaitForSeconds(clip.length);
        
        playCounts[(int)t]--;
    }
    
    /// <summary>
    /// PropertyType "SPD" and "IMP" pick their own engine clip; any other value falls back to
    /// AUDIO_CARCTR.
    /// </summary>
    AudioClip GetEngineAudio()
    {
        if(motor.motorInfo.PropertyType.Equals("SPD"))
        {
            return GetSound(SoundType.AUDIO_CARSPD);
        }
        else if(motor.motorInfo.PropertyType.Equals("IMP"))
        {
            return GetSound(SoundType.AUDIO_CARIMP);
        }
        else
        {
            return GetSound(SoundType.AUDIO_CARCTR);
        }
    }
    
    public void PlaySkid(bool play, float volumeFactor)
    {
        if (this.motor == null || this.motor.RaceFinished) return;
        
       if (this.skidAudio)
       {
            // For example, a volumeFactor of 0.5 gives 0.8, a factor of 0.9 is clamped to 1, and
            // play = false mutes the loop.
            this.skidAudio.volume = play ? Mathf.Clamp01(volumeFactor + 0.3f) : 0f;
       }
    }
    
    public void PlayCrash(int layer, float volumeFactor)
    {
        // Barricade hits play at full volume with no limit. Hits on any other layer scale by
        // crashVolume and allow at most 3 overlapping copies.
        switch(layer)
        {
            case RaceConst.LAYER_Barricade:
            Debug.Log("1232443");
            PlaySoundOneShot(SoundType.AUDIO_CRASHROADBLOCK, 1, 0);
            break;
            default:
            PlaySoundOneShot(SoundType.AUDIO_CRASH, Mathf.Clamp01(volumeFactor * this.crashVolume), 3);
            break;
        }
    }
    
    public void PlayEatCoin()
    {
        float time = Time.realtimeSinceStartup;
        // Coins collected within 50 ms of the last sounded coin stay silent. Real time is used, so
        // the throttle ignores Time.timeScale.
        if(time - lastCoinTime > 0.05f)
        {
            lastCoinTime = time;
            PlaySoundOneShot(SoundType.AUDIO_EATCOIN, 1, 0);
        }
    }
    
    public void Play10SCountDown()
    {
        audio10Sec = PlaySoundLoop(SoundType.AUDIO_COUNTDOWN, 1);
    }
    
    public void Stop10SCountDown()
    {
        if(audio10Sec != null) audio10Sec.Stop();
        // Clearing the reference keeps OnResumeGame from restarting the countdown.
        audio10Sec = null;
    }
    
    public void PlayModeSound()
    {
        // Modes other than time and survivor leave audioMode unchanged.
        switch(RaceManager.levelConfig.mode)
        {
            case ModeInfoData.MODE_TIME:
                audioMode = PlaySoundLoop(SoundType.AUDIO_MODETIME, 0.3f);
                break;
            case ModeInfoData.MODE_SURVIVOR:
                audioMode = PlaySoundLoop(SoundType.AUDIO_MODESURVIVOR, 0.3f);
                break;
        }
    }
    
    public void PlayToolSound(SoundType type)
    {
        PlaySoundOneShot(type, 1, 0);
    }
    
    public void StopToolSound()
    {
        toolAudio.Stop();
    }
    
    public void PlayBackgroundMusic()
    {
        if (GameSettings.MusicSwitch != 1)
            return;
        
        if(backgroundSound != null)
        {
            // The first call creates the source. A later call while it is playing rewinds the
            // track to the start instead of starting a second copy.
            if(backgroundAudio == null)
            {
                backgroundAudio = base.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
                backgroundAudio.loop = true;
                backgroundAudio.clip = backgroundSound;
                backgroundAudio.volume = backgroundVolume;
            }

            if (backgroundAudio.isPlaying)
                backgroundAudio.time = 0;
            else
                backgroundAudio.Play();
        }
    }
    
    public void PauseBackgroundMusic()
    {
        if(backgroundAudio != null) backgroundAudio.Pause();
    }
    
    public void ResumeBackgroundMusic()
    {
        if (GameSettings.MusicSwitch != 1)
            return;
        
        if(backgroundAudio != null)
        {
            backgroundAudio.Play();
        }
        else
        {
            // If no source exists yet, PlayBackgroundMusic creates one.
            PlayBackgroundMusic();
        }
    }

    public void StopBackgroundMusic()
    {
        if(backgroundAudio != null) backgroundAudio.Stop();
    }
    
    /// <summary>
    /// Background music is left alone here; PauseBackgroundMusic handles it separately.
    /// </summary>
    public void OnPauseGame()
    {
        engineAudio.Pause();
        skidAudio.Pause();
        toolAudio.Pause();
        for(int i = 0; i < (int)SoundType.AUDIO_COUNT; ++i)
        {
            if(audioSources[i] != null) audioSources[i].Pause();
        }
    }
    
    public void OnResumeGame()
    {
        if (GameSettings.SoundSwitch == 1)
        {
            engineAudio.Play();
            skidAudio.Play();
            toolAudio.Play();

            // Of the lazily created loops, only the countdown and the mode loop are restarted; the
            // others stay paused.
            if (audio10Sec != null) audio10Sec.Play();
            if (audioMode != null) audioMode.Play();
        }
        else
        {
            StopAll();
        }
    }
    
    /// <summary>
    /// backgroundAudio is not stopped here.
    /// </summary>
    public void StopAll()
    {
        engineAudio.Stop();
        skidAudio.Stop();
        toolAudio.Stop();
        for(int i = 0; i < (int)SoundType.AUDIO_COUNT; ++i)
        {
            if(audioSources[i] != null) audioSources[i].Stop();
        }
    }
}
