// Stand-in for Unity's Material and Shader: hold their colours, textures and render queue.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

        public Shader shader;
        public int renderQueue = 2000;
        public Vector2 mainTextureScale = new Vector2(1f, 1f);
        public Vector2 mainTextureOffset;

        /// <summary>
        /// Unity's Material has no constructor without arguments, since it needs a shader or
        /// another material; this stub lets one be made with no shader.
        /// </summary>
        public Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            renderQueue = source.renderQueue;
            mainTextureScale = source.mainTextureScale;
            mainTextureOffset = source.mainTextureOffset;
            colors = new Dictionary<string, Color>(source.colors);
            textures = new Dictionary<string, Texture>(source.textures);
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public Color GetColor(string propertyName)
        {
            Color c;
            return colors.TryGetValue(propertyName, out c) ? c : Color.white;
        }

        public void SetColor(string propertyName, Color value)
        {
            colors[propertyName] = value;
        }

        public Texture GetTexture(string propertyName)
        {
            Texture t;
            return textures.TryGetValue(propertyName, out t) ? t : null;
        }

        public void SetTexture(string propertyName, Texture value)
        {
            textures[propertyName] = value;
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Unity gives Shader no public constructor, so shaders there come from Shader.Find; this
        /// stub lets an empty one be made directly.
        /// </summary>
        public Shader()
        {
        }
    }
}
