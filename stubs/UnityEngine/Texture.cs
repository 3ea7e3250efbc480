// Stand-in for Unity's Texture and Texture2D: a size and a name; no pixels.
namespace UnityEngine
{
    public class Texture : Object
    {
        public Texture()
        {
        }

        public int width { get; set; }
        public int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D()
        {
        }
    }
}
