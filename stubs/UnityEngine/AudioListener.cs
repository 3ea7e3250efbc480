// Stand-in for Unity's AudioListener: the global volume; hears nothing.
namespace UnityEngine
{
    public class AudioListener : Behaviour
    {
        static AudioListener()
        {
            volume = 1f;
        }

        public AudioListener()
        {
        }

        public static float volume { get; set; }
    }
}
