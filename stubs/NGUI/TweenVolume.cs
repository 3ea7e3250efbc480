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

	public static TweenVolume Begin(GameObject go, float duration, float targetVolume)
	{
		TweenVolume comp = UITweener.Begin<TweenVolume>(go, duration);
		comp.from = comp.value;
		comp.to = targetVolume;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}
