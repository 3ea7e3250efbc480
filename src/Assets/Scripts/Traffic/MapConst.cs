// 地图中的常量
public class MapConst {

	// 阻力车编号 (TrafficManager 的车辆序号), 这些是可以被撞飞的小车
	public enum TrafficID {
		MINI_CAR_BLUE = TrafficManager.CAR_INDEX_TAXI,
		MINI_CAR_RED = TrafficManager.CAR_INDEX_FAMILYCAR,
		MINI_CAR_WHITE = 6,
		MINI_CAR_YELLOW = 7,
		MINI_RACE = 8
	}

	// Unity 内置层
	public enum MapLayers {
		IgnoreRaycast = 2
	}
}
