// Stand-in for Unity's ParticleSystem (Shuriken): keeps its settings and whether it plays; emits nothing.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        bool m_Playing;

        public float startSize = 1f;
        public float startLifetime = 5f;
        public bool enableEmission = true;
        public float emissionRate = 10f;
        public float time;

        public ParticleSystem()
        {
        }

        public bool isPlaying { get { return m_Playing; } }

        public void Play()
        {
            m_Playing = true;
        }

        public void Stop()
        {
            m_Playing = false;
        }

        // Fast-forwards by t seconds and leaves the system paused, as Unity does.
        public void Simulate(float t)
        {
            time += t;
            m_Playing = false;
        }
    }
}
