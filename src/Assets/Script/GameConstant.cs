/*
 * Game-wide constants and enums for currencies, race modes, item types and item images, plus two
 * static formulas that score a car's stats and turn an acceleration value into a ratio through a
 * small piecewise-linear table.
 */
using UnityEngine;

public class GameData {

	public enum CurrencyTypeEnum{
		DIA,
		COI
	}
	
	public enum RaceModeEnum : int{
		CAREER = 100,
		QUICK = 200,
	}
	
	public const int VAL_INIT_COIN = 1500;
	public const int VAL_INIT_DIAMOND = 10;
	public const int VAL_RATE_DIAMOND_COIN = 200;
	public const int VAL_RATE_RMB_DIAMOND = 20;
	public const int VAL_TIME_GAS_RECOVER = 100;
	public const int VAL_COUNT_GAS_MAX = 20;
	public const int VAL_LEVEL_GUIDE_AFTER_LOSE = 5;
	public const float VAL_TIME_SOUND_BTN_CONTINUE = 0.01f;
	
	public static int[] VAL_LEVEL_NOVICE_GIFT = {3 , 7};
	
	public enum ItemTypeEnum : int{
		diamond,
		coin,
		gas,
		car,
		n2o,
		dash,
		super,
		motor,
		magnet,
		upgrade,
		paint,
		gift,
		level,
		treasure,
	}
	
	public enum ItemImgEnum : int{
		item_diamond,
		item_coin,
		item_gas,
		item_CAR_,
		item_n2o,
		item_dash,
		item_magnet,
		item_cross,
		item_rmb
	}
	
	//update values
	public static float VAL_FULL_MAX_SPEED = 500.0f;
	public static float VAL_FULL_ACCELE = 50.0f;
	public static float VAL_FULL_CONTROL = 100.0f;
	public static int VAL_FULL_CRASH = 3;//crash times
	public const int VAL_MIN_CONTROL = 70;
	public const int VAL_MIN_CRASH = 2;//crash times
	
	public static int GetCarPerformanceScore(float maxSpeed , float accele , float control){
		// Each stat is divided by a reference value and weighted. For example, 420 speed, 37
		// acceleration and 80 control give (0.33+0.53+0.05)*1000 = 910.
		return Mathf.RoundToInt(((maxSpeed/(420))*0.33f+(accele/(37))*0.53f+(control/(80))*0.05f)*1000f);
	}
	
	/// <summary>
	/// Each row is {acceleration threshold, divisor}, with thresholds ascending. AccelRatioBase
	/// reads the rows in that order.
	/// </summary>
	private static readonly float[ , ] accelratios = {
		{20.0f , 105.0f},
		{25.0f , 65.0f},
		{30.0f , 45.0f},
		{35.0f , 35.0f}
	};
	
	public static float AccelRatioBase(float accel){
		float value = 0.0f;
		if(accel <= accelratios[0 , 0]){
			value = accelratios[0 , 1];
		}
		else if(accel >= accelratios[3 ,0]){
			value = accelratios[3 , 1];
		}
		else{
			for(int i=1;i<4;i++){
				if(accel <= accelratios[i , 0]){
					// Between two thresholds the divisor is interpolated linearly. For example,
					// accel 22.5 gives t = 0.5, so the divisor is Lerp(105, 65, 0.5) = 85 and the
					// result is 22.5/85 ≈ 0.265.
					value = Mathf.Lerp(accelratios[i-1 , 1] , accelratios[i , 1] , (accel - accelratios[i-1 , 0])/(accelratios[i , 0] - accelratios[i-1 , 0]));
					break;
				}
			}
		}
		Debug.Log ("AccelRatioBase:"+accel + " => "+value);
		// At or below 20 the divisor is fixed at 105, and at or above 35 it is 35. So accel 40
		// returns 40/35 ≈ 1.14.
		return accel/value;
	}

	public static string[] CLASS_SEQ = new string[]{
		"D",
		"C",
		"B",
		"A",
		"S"
	};
	
	public static string ITEM_IMG_PRE = "item_";

	public static float GetDriftPowerFromClass(string cls){
		// Returns 20 whatever class string is passed.
		return 20.0f;
	}
}
