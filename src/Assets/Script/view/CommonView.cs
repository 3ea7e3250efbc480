/*
 * Swaps the far lightmap textures of the scene between a platform set of six textures and a garage
 * set of five. Each method reads Unity's lightmap array, replaces the lightmapFar of each leading
 * entry and assigns the array back, which is how Unity applies the change.
 */
using UnityEngine;

public class CommonView  : AbstractView
{
    public Texture2D lightmapGarageFar0;
    public Texture2D lightmapGarageFar1;
    public Texture2D lightmapGarageFar2;
    public Texture2D lightmapGarageFar3;
    public Texture2D lightmapGarageFar4;

    public Texture2D lightmapPlatformFar0;
    public Texture2D lightmapPlatformFar1;
    public Texture2D lightmapPlatformFar2;
    public Texture2D lightmapPlatformFar3;
    public Texture2D lightmapPlatformFar4;
    public Texture2D lightmapPlatformFar5;

    void Awake()
    {
    }

    void Start()
    {
        
    }

    public void ShowOperateView()
    {

        // Only the first two textures are checked. When either is unassigned, the lightmaps are
        // left as they are.
        if (null == lightmapPlatformFar0 || null == lightmapPlatformFar1)
        {
            return;
        }

        // The scene needs at least six lightmap entries here, or indexing throws
        // IndexOutOfRangeException.
        LightmapData[] lightMapDatas = LightmapSettings.lightmaps;
        lightMapDatas[0].lightmapFar = lightmapPlatformFar0;
        lightMapDatas[1].lightmapFar = lightmapPlatformFar1;
        lightMapDatas[2].lightmapFar = lightmapPlatformFar2;
        lightMapDatas[3].lightmapFar = lightmapPlatformFar3;
        lightMapDatas[4].lightmapFar = lightmapPlatformFar4;
        lightMapDatas[5].lightmapFar = lightmapPlatformFar5;

        LightmapSettings.lightmaps = lightMapDatas;

    }

    public void ShowBackgroundView()
    {

        if (null == lightmapGarageFar0 || null == lightmapGarageFar1)
        {
            return;
        }


        // Only five entries are replaced. A sixth entry keeps whatever far lightmap the platform
        // view last put there.
        LightmapData[] lightMapDatas = LightmapSettings.lightmaps;
        lightMapDatas[0].lightmapFar = lightmapGarageFar0;
        lightMapDatas[1].lightmapFar = lightmapGarageFar1;
        lightMapDatas[2].lightmapFar = lightmapGarageFar2;
        lightMapDatas[3].lightmapFar = lightmapGarageFar3;
        lightMapDatas[4].lightmapFar = lightmapGarageFar4;

        LightmapSettings.lightmaps = lightMapDatas;

    }
}
