// Stand-in for Unity's legacy Animation and AnimationState: named clips with a length; nothing moves.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        // The clips this animation holds, from the data: their names and lengths in seconds, by index.
        public string[] clips = new string[0];
        public float[] clipLengths = new float[0];

        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public Animation()
        {
        }

        // The state of the named clip, or null when there is no such clip.
        public AnimationState this[string name]
        {
            get
            {
                AnimationState state;
                if (states.TryGetValue(name, out state))
                    return state;
                int index = clips == null ? -1 : System.Array.IndexOf(clips, name);
                if (index < 0)
                    return null;
                state = new AnimationState(name, clipLengths != null && index < clipLengths.Length ? clipLengths[index] : 0f);
                states[name] = state;
                return state;
            }
        }
    }

    public class AnimationState
    {
        public AnimationState(string name, float length)
        {
            this.name = name;
            this.length = length;
            speed = 1f;
        }

        public string name { get; set; }
        public float length { get; private set; }
        public float speed { get; set; }
    }
}
