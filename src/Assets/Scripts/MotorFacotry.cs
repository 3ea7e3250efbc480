/*
 * Instantiates race bikes, garage bikes and traffic cars from Resources prefabs; each path is a
 * fixed folder plus the model name. LoadModel keeps each loaded prefab in a static dictionary
 * keyed by full path. It reloads when the entry is missing or its prefab has been destroyed.
 * RelleaseAll only empties that dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 按模型名称 (MotorInfo.Alias, 交通车名称) 从 Resources 创建摩托车和交通车, 载入过的模型留在缓存中
/// </summary>
public class MotorFacotry
{
	public const string RACE_PATH = "Prefabs/Motors/Race/";		// 比赛用的摩托车 (带车手)
	public const string VIEW_PATH = "Prefabs/Motors/View/";		// 车库展示的摩托车
	public const string TRAFFIC_PATH = "Prefabs/Traffic/";		// 交通车

	private static Dictionary<string, GameObject> loadedModels = new Dictionary<string, GameObject>();

	public static GameObject CreateRaceCar(string name, Vector3 position, Quaternion rotation)
	{
		return CreateCar(RACE_PATH + name, position, rotation);
	}

	public static GameObject CreateViewCar(string name, Vector3 position, Quaternion rotation)
	{
		return CreateCar(VIEW_PATH + name, position, rotation);
	}

	//交通车放在一个空物体下, 交通车离开视野时连同它一起销毁 (TrafficInfo.DestroyInvisableCars)
	public static GameObject CreateTrafficCar(string name, Vector3 position, Quaternion rotation)
	{
		GameObject car = CreateCar(TRAFFIC_PATH + name, position, rotation);
		// Each traffic car gets its own new empty parent named after the model. The object
		// returned is the car, not the parent.
		car.transform.parent = new GameObject(name).transform;
		return car;
	}

	//释放缓存的模型, 之后由 Resources.UnloadUnusedAssets 卸载
	public static void RelleaseAll()
	{
		loadedModels.Clear();
	}

	private static GameObject CreateCar(string path, Vector3 position, Quaternion rotation)
	{
		return GameObject.Instantiate(LoadModel(path), position, rotation) as GameObject;
	}

	private static GameObject LoadModel(string path)
	{
		GameObject model;
		// A null entry, from a failed load or a destroyed prefab, is loaded again on every call. A
		// failed load is logged and stored as null.
		if (!loadedModels.TryGetValue(path, out model) || model == null)
		{
			model = Resources.Load(path, typeof(GameObject)) as GameObject;
			if (model == null)
				Debug.LogError("MotorFacotry can not find:" + path);
			loadedModels[path] = model;
		}
		return model;
	}
}
