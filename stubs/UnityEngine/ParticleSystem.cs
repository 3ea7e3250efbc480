// Stand-in for Unity's ParticleSystem (Shuriken): keeps its settings and time; emits nothing.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public float startSize = 1f;
        public float startLifetime = 5f;
        public bool enableEmission = true;
        public float emissionRate = 10f;
        public float time;

        public ParticleSystem()
        {
        }

        public void Play()
        {
        }

        // Fast-forwards by t seconds.
        public void Simulate(float t)
        {
            time += t;
        }
    }
}
