/// <summary>
/// Static table of car upgrade steps that UpgradeInfoModel.GetUpgradeArray searches. It holds one
/// group per car, and each group lists that car's steps in order as UpgradeInfo rows. The groups
/// are stored in car id order 0 to 9, but the lookup matches on CarId, not on position, so that
/// order is not required. Every row in the table uses level 5, a max-speed step of 5 and an
/// acceleration step of 5. Only the control step and the buy ids vary.
/// </summary>
public class UpgradeInfoData
{
	/// <summary>
	/// Each inner array has four rows sharing one car id. The lookup reads only the first row's
	/// CarId, so every group must be non-empty, and with a repeated car id the earlier group wins.
	/// The control steps follow one of two patterns: 0.4, 0.5, 0.6, 1.0 for cars 0, 2, 4, 5 and 6,
	/// or 0.5, 1.0, 1.5, 2.0 for the rest. A null crash id is stored as -1. For example, car 3
	/// returns buyIdNormal 72, 73, 74, 66 and crash ids 66, -1, -1, -1. Readonly fixes only the
	/// outer reference, and the lookup hands out these same arrays. Any setter called on a returned
	/// row therefore changes the table for every later caller.
	/// </summary>
	public static readonly UpgradeInfo[][] datas = new UpgradeInfo[][] {
		
		//------------[0]------------
		new UpgradeInfo[]{
			//id  level   		step2MaxSpeed 	step2Accele 	step2Control		buyIdNormal					buyIdCrash
			new UpgradeInfo(0  , 5				, 5f				, 5f			, 0.4f				, 57					, 66		),
			new UpgradeInfo(0  , 5				, 5f				, 5f			, 0.5f				, 58					, 67		),
			new UpgradeInfo(0  , 5				, 5f				, 5f			, 0.6f				, 59					, null		),
			new UpgradeInfo(0  , 5				, 5f				, 5f			, 1.0f				, 60					, null		),
		},
		
		//------------[1]------------
		new UpgradeInfo[]{
			//id  level   		step2MaxSpeed 	step2Accele 	step2Control		buyIdNormal					buyIdCrash
			new UpgradeInfo(1  , 5				, 5f				, 5f			, 0.5f				, 76					, 66		),
			new UpgradeInfo(1  , 5				, 5f				, 5f			, 1.0f				, 77					, null		),
			new UpgradeInfo(1  , 5				, 5f				, 5f			, 1.5f				, 65					, null		),
			new UpgradeInfo(1  , 5				, 5f				, 5f			, 2.0f				, 66					, null		),
		},

		//------------[2]------------
		new UpgradeInfo[]{
				//id  level   		step2MaxSpeed 	step2Accele 	step2Control		buyIdNormal					buyIdCrash
				new UpgradeInfo(2  , 5				, 5f				, 5f			, 0.4f				, 57					, 66		),
				new UpgradeInfo(2  , 5				, 5f				, 5f			, 0.5f				, 58					, null		),
				new UpgradeInfo(2  , 5				, 5f				, 5f			, 0.6f				, 59					, null		),
			new UpgradeInfo(2  , 5				, 5f				, 5f			, 1.0f				, 60					, null		),
		},

		//------------[3]------------
		new UpgradeInfo[]{
				//id  level   		step2MaxSpeed 	step2Accele 	step2Control		buyIdNormal					buyIdCrash
				new UpgradeInfo(3  , 5				, 5f				, 5f			, 0.5f				, 72					, 66		),
				new UpgradeInfo(3  , 5				, 5f				, 5f			, 1.0f				, 73					, null		),
				new UpgradeInfo(3  , 5				, 5f				, 5f			, 1.5f				, 74					, null		),
				new UpgradeInfo(3  , 5				, 5f				, 5f			, 2.0f				, 66					, null		),
		},

		//------------[4]------------
		new UpgradeInfo[]{
				//id  level   		step2MaxSpeed 	step2Accele 	step2Control		buyIdNormal					buyIdCrash
				new UpgradeInfo(4  , 5				, 5f				, 5f			, 0.4f				, 59					, 66		),
				new UpgradeInfo(4  , 5				, 5f				, 5f			, 0.5f				, 61					, null		),
				new UpgradeInfo(4  , 5				, 5f				, 5f			, 0.6f				, 62					, null		),
			new UpgradeInfo(4  , 5				, 5f				, 5f			, 1.0f				, 63					, null		),
		},

		//------------[5]------------
		new UpgradeInfo[]{
				//id  level   		step2MaxSpeed 	step2Accele 	step2Control		buyIdNormal					buyIdCrash
				new UpgradeInfo(5  , 5				, 5f				, 5f			, 0.4f				, 62					, 66		),
				new UpgradeInfo(5  , 5				, 5f				, 5f			, 0.5f				, 64					, null		),
				new UpgradeInfo(5  , 5				, 5f				, 5f			, 0.6f				, 65					, null		),
			new UpgradeInfo(5  , 5				, 5f				, 5f			, 1.0f				, 66					, null		),
		},

		//------------[6]------------
		new UpgradeInfo[]{
				//id  level   		step2MaxSpeed 	step2Accele 	step2Control		buyIdNormal					buyIdCrash
				new UpgradeInfo(6  , 5				, 5f				, 5f			, 0.4f				, 59					, 66		),
				new UpgradeInfo(6  , 5				, 5f				, 5f			, 0.5f				, 61					, 67		),
				new UpgradeInfo(6  , 5				, 5f				, 5f			, 0.6f				, 62					, null		),
			new UpgradeInfo(6  , 5				, 5f				, 5f			, 1.0f				, 63					, null		),
		},

		//------------[7]------------
		new UpgradeInfo[]{
				//id  level   		step2MaxSpeed 	step2Accele 	step2Control		buyIdNormal					buyIdCrash
				new UpgradeInfo(7  , 5				, 5f				, 5f			, 0.5f				, 73					, 66		),
				new UpgradeInfo(7  , 5				, 5f				, 5f			, 1.0f				, 74					, null		),
				new UpgradeInfo(7  , 5				, 5f				, 5f			, 1.5f				, 66					, null		),
				new UpgradeInfo(7  , 5				, 5f				, 5f			, 2.0f				, 67					, null		),
		},

		//------------[8]------------
		new UpgradeInfo[]{
				//id  level   		step2MaxSpeed 	step2Accele 	step2Control		buyIdNormal					buyIdCrash
				new UpgradeInfo(8  , 5				, 5f				, 5f			, 0.5f				, 73					, 66		),
				new UpgradeInfo(8  , 5				, 5f				, 5f			, 1.0f				, 74					, 67		),
				new UpgradeInfo(8  , 5				, 5f				, 5f			, 1.5f				, 66					, null		),
				new UpgradeInfo(8  , 5				, 5f				, 5f			, 2.0f				, 67					, null		),
		},

		//------------[9]------------
		new UpgradeInfo[]{
				//id  level   		step2MaxSpeed 	step2Accele 	step2Control		buyIdNormal					buyIdCrash
				new UpgradeInfo(9  , 5				, 5f				, 5f			, 0.5f				, 78					, 66		),
				new UpgradeInfo(9  , 5				, 5f				, 5f			, 1.0f				, 66					, null		),
				new UpgradeInfo(9  , 5				, 5f				, 5f			, 1.5f				, 67					, null		),
				new UpgradeInfo(9  , 5				, 5f				, 5f			, 2.0f				, 86					, null		),
		},
	};

}
