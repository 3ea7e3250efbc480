// Stand-in for NGUI's TweenVolume: tweens the volume of the object's AudioSource (a music fade).
using UnityEngine;

public class TweenVolume : UITweener
{
	public float from = 1f;
	public float to = 1f;

	AudioSource mSource;

	public AudioSource audioSource
	{
		get
		{
			if (mSource == null) mSource = GetComponent<AudioSource>();
			return mSource;
		}
	}

	public float value
	{
		get { return audioSource != null ? audioSource.volume : 0f; }
		set { if (audioSource != null) audioSource.volume = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = from * (1f - factor) + to * factor;
	}
}
