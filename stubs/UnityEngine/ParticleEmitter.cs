// Stand-in for Unity's legacy ParticleEmitter: keeps its sizes and emit switch; emits nothing.
namespace UnityEngine
{
    public class ParticleEmitter : Component
    {
        public float minSize = 0.1f;
        public float maxSize = 0.1f;
        public bool emit = true;

        public ParticleEmitter()
        {
        }
    }
}
