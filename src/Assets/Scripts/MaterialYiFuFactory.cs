/*
 * Loads player outfit textures from Resources, caches them by name, and puts them on the body and
 * head materials of a player model, either a preview object or a racing MotorControl. LoadMaterial
 * does all loading; SetupMaterial and SetupMaterial1 call it and leave their result in the static
 * texture and texture1 fields, which each SetupFor method then reads back and assigns. Because
 * those two fields are shared static state, a Setup call that skips loading reuses whatever the
 * previous call left there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MaterialYiFuFactory
{

	public const int INDEX_IMAGE = 3;
	
	public const string ROOT_PATH = "Textures/PlayerTexture/";
	public const string VIEW_PATH = "Textures/PlayerTexture/";
	public const string RACE_PATH = "Textures/PlayerTexture/";
	public const string FAST_PATH = "Textures/PlayerTexture/";

	private static Dictionary<string, Texture> loadedMaterials = new Dictionary<string, Texture>();
	
	private static Dictionary<string,Texture> loadedMaterials_Img = new Dictionary<string, Texture>();
	
	/// <summary>
	/// Output slot of SetupMaterial (body); callers read it right after the call.
	/// </summary>
	private static Texture texture;
	
	private static Texture texture1;

	private const string BODY_NAME = "MA_003";
	private const string HEAD_NAME = "MA_01_003";

	//获取材质 
	public static Texture LoadMaterial(string name, string path)
	{
		Texture tex = null;

		// Names starting with "M", such as "M01_01_01", go to the cache that ReleaseAll unloads
		// and clears.
		var dict = name.StartsWith("M") ? loadedMaterials_Img : loadedMaterials;
		
		if (dict.ContainsKey(name))
		{
			tex = dict[name];
			// A cached null means an earlier load failed, so it falls through and tries
			// Resources.Load again.
			if (tex != null)
				return tex;
		}
		
		path = path + name;
		tex = Resources.Load(path, typeof(Texture)) as Texture;
		
		
		dict[name] = tex;
		
		if (tex == null)
			Debug.Log("LoadMaterial can not find:" + name);

		return tex;
	}


	public static void ReleaseAll()
	{
		foreach (Texture tex in loadedMaterials_Img.Values)
		{
			Resources.UnloadAsset(tex);
		}
		loadedMaterials_Img.Clear();
	}

	//根据名字设置材质
	private static void SetupMaterial(Texture mats, int index, string newMat, string path)
	{
		// Reuses the current texture when its name already matches; otherwise loads, e.g.
		// "Textures/PlayerTexture/" plus "M01_01_01".
		if (mats == null || mats.name != newMat)
			mats = LoadMaterial(newMat, path);
		
		texture = mats;
	}
	private static void SetupMaterial1(Texture mats, int index, string newMat, string path)
	{
		if (mats == null || mats.name != newMat)
			mats = LoadMaterial(newMat, path);
		
		texture1 = mats;
	}

	public static void SetupForView(GameObject car, YiFuPaintInfo info)
	{
		SetupForView(car, info.MatImg, info.MatImg1);
	}

	public static void SetupForView(GameObject car, string matImage, string matImage1)
	{
		GameObject body = car.transform.FindChild(BODY_NAME).gameObject;
		GameObject head = car.transform.FindChild(HEAD_NAME).gameObject;
		
		// sharedMaterial is the asset itself, so the new texture shows on every renderer that
		// shares it.
		Renderer renderer = body.renderer;
		Material bodyMaterial = renderer.sharedMaterial;
		
		Texture texture = bodyMaterial.mainTexture;
		
		
		Renderer renderer1 = head.renderer;
		Material headMaterial = renderer1.sharedMaterial;
		Texture texture1 = headMaterial.mainTexture;
		
		
		// If either name is null nothing loads and the static fields keep the previous call's
		// textures.
		if (matImage != null && matImage1 != null)
		{
			SetupMaterial(texture, INDEX_IMAGE, matImage, VIEW_PATH);
			
			SetupMaterial1(texture1, INDEX_IMAGE, matImage1, VIEW_PATH);
		}

		// Class-qualified because the local texture shadows the static field.
		bodyMaterial.mainTexture = MaterialYiFuFactory.texture;
		renderer.sharedMaterial = bodyMaterial;
		
		
		
		headMaterial.mainTexture = MaterialYiFuFactory.texture1;
		renderer1.sharedMaterial = headMaterial;
	}

	public static void SetupForRace(MotorControl motor, YiFuPaintInfo info)
	{
		SetupForRace(motor, info.MatImg, info.MatImg1, info.Id);
	}

	public static void SetupForRace(MotorControl motor, string matImage, string matImage1, int carid)
	{
		//取出身体和头
		motor.playerBody = motor.transform.GetChild(0).FindChild("shifAxle/Ma_A/" + BODY_NAME).transform;
		motor.playerHead = motor.transform.GetChild(0).FindChild("shifAxle/Ma_A/" + HEAD_NAME).transform;
		
		
		//获取身体的渲染
		Renderer renderer = motor.playerBody.renderer;
		//获取身体的材质
		Material bodyMaterial = renderer.material;
		//显示的材质
		Texture texture = renderer.material.mainTexture;
		//获取头的渲染
		Renderer renderer1 = motor.playerHead.renderer;
		//获取头的材质
		Material headMaterial = renderer1.material;
		//头的显示材质
		Texture texture1 = renderer1.material.mainTexture;
		
		if (matImage != null && !matImage.Equals("None") && matImage1 != null && !matImage1.Equals("None"))
		{
			SetupMaterial(texture, INDEX_IMAGE, matImage, RACE_PATH);

			SetupMaterial1(texture1, INDEX_IMAGE, matImage1, RACE_PATH);
		}
		else
		{
			// Without valid names the static slots take the model's current textures, so the
			// assignments below leave them unchanged.
			MaterialYiFuFactory.texture = texture;
			MaterialYiFuFactory.texture1 = texture1;
		}

		bodyMaterial.mainTexture = MaterialYiFuFactory.texture;
		motor.playerMaterials = bodyMaterial;
		
		headMaterial.mainTexture = MaterialYiFuFactory.texture1;
		motor.playerHeadMaterials = headMaterial;
	}
	
	public static void SetupForRace(GameObject car, string matImage, string matImage1, int carid, string path)
	{
		//取出身体
		GameObject body = car.transform.GetChild(0).FindChild(BODY_NAME).gameObject;
		
		
		//取出头
		GameObject head = car.transform.GetChild(0).FindChild(HEAD_NAME).gameObject;
	
		//获取身体的渲染
		Renderer renderer = body.renderer;
		//获取身体的材质
		Material bodyMaterial = renderer.sharedMaterial;
		//显示的材质
		Texture texture = renderer.material.mainTexture;
		//获取头的渲染
		Renderer renderer1 = head.renderer;
		//获取头的材质
		Material headMaterial = renderer1.sharedMaterial;
		//头的显示材质
		Texture texture1 = renderer1.material.mainTexture;


		
		string basePath = RACE_PATH + path + "/"; 


		Debug.Log("333" + renderer + "///" + bodyMaterial + "///" + texture + "//%%%%/" + renderer1 + "///" + headMaterial + "///" + texture1);

		if (matImage != null && !matImage.Equals("None") && matImage1 != null && !matImage1.Equals("None"))
		{
			SetupMaterial(texture, INDEX_IMAGE, matImage, basePath);

			SetupMaterial1(texture1, INDEX_IMAGE, matImage1, basePath);
		}


		// Re-read because the renderer.material calls above replaced the renderer's shared
		// material with its own copy; the earlier reference still points at the original.
		bodyMaterial = renderer.sharedMaterial;
		bodyMaterial.mainTexture = MaterialYiFuFactory.texture;
		
		headMaterial = renderer1.sharedMaterial;
		headMaterial.mainTexture = MaterialYiFuFactory.texture1;
	}

	private static Material ghostMaterials = null;

	public static Material getGhostMaterials()
	{
		if (ghostMaterials == null)
		{
			// Copied on first use; if matCarGhost is null it is read again on the next call.
			ghostMaterials = RaceManager.instance.matCarGhost;
		}
		return ghostMaterials;
	}
}
