// Stand-in for Unity's AudioSource: keeps its clip and settings and whether it is playing; makes no sound.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        bool m_Playing;

        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool playOnAwake = true;
        public float time;

        public AudioSource()
        {
        }

        // True from Play until Stop or Pause.
        public bool isPlaying { get { return m_Playing; } }

        public void Play()
        {
            m_Playing = true;
        }

        public void Stop()
        {
            m_Playing = false;
            time = 0f;
        }

        public void Pause()
        {
            m_Playing = false;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }
    }
}
