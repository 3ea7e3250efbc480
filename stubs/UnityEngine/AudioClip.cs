// Stand-in for Unity's AudioClip: a named sound of some length; no samples.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public AudioClip()
        {
        }

        // Seconds; a blank clip has none.
        public float length { get; set; }
    }
}
