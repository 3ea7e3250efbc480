/*
 * Puts a PaintInfo's textures on a motorbike body. Loaded textures are cached by name in a static
 * dictionary until ReleaseAll unloads and clears them. Both the garage and race entry points end
 * in SetupPaint, which always retextures the Motor child and retextures Motor1 only when MatImg1
 * is not the "null" marker.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 摩托车涂装: 把 PaintInfo 的贴图设到车身上 (车手衣服见 MaterialYiFuFactory)
/// 车身模型都在车的第一个子物体下: Motor 用 MatImg, Motor1 用 MatImg1 ("null" 表示不换)
/// </summary>
public class MaterialFactory
{
	public const string ROOT_PATH = "Textures/MotorTexture/";

	private const string BODY_NAME = "Motor";
	private const string PART_NAME = "Motor1";
	private const string NO_IMAGE = "null";

	private static Dictionary<string, Texture> loadedTextures = new Dictionary<string, Texture>();

	//获取贴图
	public static Texture LoadTexture(string name)
	{
		Texture tex;
		// A cached null from an earlier failed load is not returned; the load is tried again.
		if (loadedTextures.TryGetValue(name, out tex) && tex != null)
			return tex;

		tex = Resources.Load(ROOT_PATH + name, typeof(Texture)) as Texture;
		// The result is stored even when it is null, which overwrites the failed entry on each
		// retry.
		loadedTextures[name] = tex;

		if (tex == null)
			Debug.Log("LoadTexture can not find:" + name);

		return tex;
	}

	public static void ReleaseAll()
	{
		// Unloads each non-null cached texture and empties the cache, so the next LoadTexture
		// reads again from Resources.
		foreach (Texture tex in loadedTextures.Values)
		{
			if (tex != null)
				Resources.UnloadAsset(tex);
		}
		loadedTextures.Clear();
	}

	//车库中展示的车
	public static void SetupForView(GameObject car, PaintInfo info)
	{
		SetupPaint(car.transform.GetChild(0), info);
	}

	//比赛中的车
	public static void SetupForRace(MotorControl motor, PaintInfo info)
	{
		SetupPaint(motor.bodyTransform, info);
	}

	private static void SetupPaint(Transform body, PaintInfo info)
	{
		// The body transform must have a child named Motor, and also Motor1 when MatImg1 is set,
		// or the lookup gives null and the renderer access throws.
		SetupTexture(body.FindChild(BODY_NAME), info.MatImg);

		if (info.MatImg1 != NO_IMAGE)
			SetupTexture(body.FindChild(PART_NAME), info.MatImg1);
	}

	//每辆车用自己的材质实例, 不影响其他同型号的车
	private static void SetupTexture(Transform part, string image)
	{
		part.renderer.material.mainTexture = LoadTexture(image);
	}
}
