// Stand-in for Unity's LightmapData and LightmapSettings: the scene's lightmap textures, held.
namespace UnityEngine
{
    public class LightmapData
    {
        public Texture2D lightmapFar { get; set; }
    }

    public static class LightmapSettings
    {
        static LightmapData[] m_Lightmaps = new LightmapData[0];

        // A copy of the array, as Unity gives.
        public static LightmapData[] lightmaps
        {
            get { return (LightmapData[])m_Lightmaps.Clone(); }
            set { m_Lightmaps = value == null ? new LightmapData[0] : (LightmapData[])value.Clone(); }
        }
    }
}
