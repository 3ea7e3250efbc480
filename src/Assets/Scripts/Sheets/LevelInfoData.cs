/*
 * Holds a fixed level table in code: ninety int constants LEVEL_0 to LEVEL_89, each equal to its
 * own number, and a static jagged array of LevelInfo rows built before datas is first read.
 * Nothing here is a method, so callers read both directly, and the row arguments are only passed
 * to the LevelInfo constructor. Row first arguments count from 0 to 88 without gaps across ten
 * groups. Only the lone row of group 0 has "guide" and a null second argument; all others use
 * "career" and share one second-argument value per group, from 79 to 84 and then 337 to 339.
 */
using UnityEngine;

/// <summary>
/// Every member is const or static, so an instance holds no state of its own. In each career row
/// the third argument is 339 plus the number in the map code, and the image name ends in that same
/// number, as in 343, "M04_A", "img_Map_4"; the guide row pairs 340 with "M07_A1". The three
/// arguments after the ninth are 1, 2, 3 when the ninth is 0 or 4, rise when it is 1 (130, 140,
/// 150), and fall when it is 2 or 3 (20, 16, 12); a ninth argument of 3 appears exactly in the
/// "COIN_MUCH" rows, which close groups 1 to 8.
/// </summary>
public class LevelInfoData {
	/// <summary>
	/// Each constant is a plain int equal to the number in its name, substituted into using code at
	/// compile time rather than read at run time, and not tied to datas by the compiler. For n from
	/// 0 to 88 the value matches the first argument of exactly one row, so LEVEL_20 matches the row
	/// at datas[2][10].
	/// </summary>
	public const int LEVEL_0 = 0;
	public const int LEVEL_1 = 1;
	public const int LEVEL_2 = 2;
	public const int LEVEL_3 = 3;
	public const int LEVEL_4 = 4;
	public const int LEVEL_5 = 5;
	public const int LEVEL_6 = 6;
	public const int LEVEL_7 = 7;
	public const int LEVEL_8 = 8;
	public const int LEVEL_9 = 9;
	public const int LEVEL_10 = 10;
	public const int LEVEL_11 = 11;
	public const int LEVEL_12 = 12;
	public const int LEVEL_13 = 13;
	public const int LEVEL_14 = 14;
	public const int LEVEL_15 = 15;
	public const int LEVEL_16 = 16;
	public const int LEVEL_17 = 17;
	public const int LEVEL_18 = 18;
	public const int LEVEL_19 = 19;
	public const int LEVEL_20 = 20;
	public const int LEVEL_21 = 21;
	public const int LEVEL_22 = 22;
	public const int LEVEL_23 = 23;
	public const int LEVEL_24 = 24;
	public const int LEVEL_25 = 25;
	public const int LEVEL_26 = 26;
	public const int LEVEL_27 = 27;
	public const int LEVEL_28 = 28;
	public const int LEVEL_29 = 29;
	public const int LEVEL_30 = 30;
	public const int LEVEL_31 = 31;
	public const int LEVEL_32 = 32;
	public const int LEVEL_33 = 33;
	public const int LEVEL_34 = 34;
	public const int LEVEL_35 = 35;
	public const int LEVEL_36 = 36;
	public const int LEVEL_37 = 37;
	public const int LEVEL_38 = 38;
	public const int LEVEL_39 = 39;
	public const int LEVEL_40 = 40;
	public const int LEVEL_41 = 41;
	public const int LEVEL_42 = 42;
	public const int LEVEL_43 = 43;
	public const int LEVEL_44 = 44;
	public const int LEVEL_45 = 45;
	public const int LEVEL_46 = 46;
	public const int LEVEL_47 = 47;
	public const int LEVEL_48 = 48;
	public const int LEVEL_49 = 49;
	public const int LEVEL_50 = 50;
	public const int LEVEL_51 = 51;
	public const int LEVEL_52 = 52;
	public const int LEVEL_53 = 53;
	public const int LEVEL_54 = 54;
	public const int LEVEL_55 = 55;
	public const int LEVEL_56 = 56;
	public const int LEVEL_57 = 57;
	public const int LEVEL_58 = 58;
	public const int LEVEL_59 = 59;
	public const int LEVEL_60 = 60;
	public const int LEVEL_61 = 61;
	public const int LEVEL_62 = 62;
	public const int LEVEL_63 = 63;
	public const int LEVEL_64 = 64;
	public const int LEVEL_65 = 65;
	public const int LEVEL_66 = 66;
	public const int LEVEL_67 = 67;
	public const int LEVEL_68 = 68;
	public const int LEVEL_69 = 69;
	public const int LEVEL_70 = 70;
	public const int LEVEL_71 = 71;
	public const int LEVEL_72 = 72;
	public const int LEVEL_73 = 73;
	public const int LEVEL_74 = 74;
	public const int LEVEL_75 = 75;
	public const int LEVEL_76 = 76;
	public const int LEVEL_77 = 77;
	public const int LEVEL_78 = 78;
	public const int LEVEL_79 = 79;
	public const int LEVEL_80 = 80;
	public const int LEVEL_81 = 81;
	public const int LEVEL_82 = 82;
	public const int LEVEL_83 = 83;
	public const int LEVEL_84 = 84;
	public const int LEVEL_85 = 85;
	public const int LEVEL_86 = 86;
	public const int LEVEL_87 = 87;
	public const int LEVEL_88 = 88;
	public const int LEVEL_89 = 89;

	/// <summary>
	/// _ID_MAX is 15 and nothing in this class reads it; datas has 10 outer groups and at most 12
	/// rows in any group, so neither length gives this value.
	/// </summary>
	public const int _ID_MAX = 15;
	/// <summary>
	/// Ten groups of 1, 9, 11, 9, 10, 12, 9, 10, 9 and 9 rows, 89 in all. Readonly fixes only the
	/// outer reference; because the field is public, any code can still overwrite a group or a row
	/// slot, and every later reader sees that change. Since group sizes differ, a first argument
	/// becomes indices by subtracting group lengths: 20 minus 1 for group 0 leaves 19, minus 9 for
	/// group 1 leaves 10, so the row is datas[2][10], the last of group 2. Every row ends with 1f,
	/// 1f.
	/// </summary>
	public static readonly LevelInfo[ ][ ] datas = new LevelInfo[ ][ ] {
		new LevelInfo[ ] { 
			new LevelInfo (0, null, 340, "guide", 109, "M07_A1", "img_Map_7", 1, 1, 148, 162, 174, 200, 1, 2, "COIN_FEW", true, 1, false, 0, 0, 1f, 1f),
		},
		new LevelInfo[ ] { 
			new LevelInfo (1, 79, 340, "career", 109, "M01_A", "img_Map_1", 1, 0, 1, 2, 3, 200, 3, 0, "COIN_FEW", true, 1, false, 0, 9, 1f, 1f),
			new LevelInfo (2, 79, 343, "career", 109, "M04_A", "img_Map_4", 1, 1, 130, 140, 150, 200, 1, 2, "COIN_FEW", true, 1, false, 1, 0, 1f, 1f),
			new LevelInfo (3, 79, 342, "career", 109, "M03_A", "img_Map_3", 1, 0, 1, 2, 3, 200, 5, 0, "COIN_FEW", true, 1, false, 2, 9, 1f, 1f),
			new LevelInfo (4, 79, 344, "career", 109, "M05_A", "img_Map_5", 1, 2, 20, 16, 12, 300, 4, 1, "COIN_FEW", true, 1, false, 3, 0, 1f, 1f),
			new LevelInfo (5, 79, 343, "career", 109, "M04_A", "img_Map_4", 1, 0, 1, 2, 3, 200, 5, 0, "COIN_FEW", true, 1, false, 4, 9, 1f, 1f),
			new LevelInfo (6, 79, 342, "career", 108, "M03_A", "img_Map_3", 1, 4, 1, 2, 3, 200, 6, 0, "COIN_FEW", true, 1, false, 5, 9, 1f, 1f),
			new LevelInfo (7, 79, 343, "career", 108, "M04_A", "img_Map_4", 1, 2, 16, 14, 12, 200, 3, 1, "COIN_FEW", true, 1, false, 0, 0, 1f, 1f),
			new LevelInfo (8, 79, 340, "career", 109, "M01_A", "img_Map_1", 1, 1, 120, 130, 140, 300, 3, 2, "COIN_FEW", true, 1, false, 0, 0, 1f, 1f),
			new LevelInfo (9, 79, 344, "career", 109, "M05_A", "img_Map_5", 1, 3, 600, 550, 500, 300, 1, 2, "COIN_MUCH", true, 1, false, 1, 0, 1f, 1f),
		},
		new LevelInfo[ ] { 
			new LevelInfo (10, 80, 344, "career", 109, "M05_A", "img_Map_5", 1, 0, 1, 2, 3, 300, 5, 0, "COIN_FEW", true, 1, false, 2, 9, 1f, 1f),
			new LevelInfo (11, 80, 342, "career", 109, "M03_A", "img_Map_3", 1, 1, 95, 110, 125, 300, 4, 2, "COIN_FEW", false, 1, false, 3, 0, 1f, 1f),
			new LevelInfo (12, 80, 340, "career", 109, "M01_A", "img_Map_1", 1, 0, 1, 2, 3, 200, 5, 0, "COIN_FEW", false, 1, false, 4, 9, 1f, 1f),
			new LevelInfo (13, 80, 343, "career", 108, "M04_A", "img_Map_4", 1, 4, 1, 2, 3, 200, 6, 0, "COIN_FEW", false, 1, false, 5, 9, 1f, 1f),
			new LevelInfo (14, 80, 340, "career", 108, "M01_A", "img_Map_1", 1, 1, 100, 110, 120, 200, 3, 2, "COIN_FEW", false, 1, false, 0, 0, 1f, 1f),
			new LevelInfo (15, 80, 343, "career", 109, "M04_A", "img_Map_4", 1, 0, 1, 2, 3, 200, 4, 0, "COIN_FEW", false, 1, false, 3, 9, 1f, 1f),
			new LevelInfo (16, 80, 340, "career", 109, "M01_A", "img_Map_1", 1, 4, 1, 2, 3, 200, 5, 0, "COIN_FEW", false, 1, false, 4, 9, 1f, 1f),
			new LevelInfo (17, 80, 344, "career", 108, "M05_A", "img_Map_5", 1, 2, 35, 30, 25, 300, 6, 1, "COIN_FEW", false, 1, false, 5, 0, 1f, 1f),
			new LevelInfo (18, 80, 342, "career", 109, "M03_A", "img_Map_3", 1, 0, 1, 2, 3, 200, 5, 0, "COIN_FEW", false, 1, false, 4, 9, 1f, 1f),
			new LevelInfo (19, 80, 346, "career", 108, "M07_A", "img_Map_7", 1, 4, 1, 2, 3, 200, 6, 0, "COIN_FEW", false, 1, false, 5, 9, 1f, 1f),
			new LevelInfo (20, 80, 342, "career", 108, "M03_A", "img_Map_3", 1, 3, 340, 300, 260, 200, 3, 2, "COIN_MUCH", true, 1, false, 0, 0, 1f, 1f),
		},
		new LevelInfo[ ] { 
			new LevelInfo (21, 81, 346, "career", 109, "M07_A", "img_Map_7", 1, 0, 1, 2, 3, 200, 3, 0, "COIN_FEW", true, 1, false, 0, 9, 1f, 1f),
			new LevelInfo (22, 81, 344, "career", 109, "M05_A", "img_Map_5", 1, 4, 1, 2, 3, 300, 1, 0, "COIN_FEW", true, 1, false, 1, 9, 1f, 1f),
			new LevelInfo (23, 81, 343, "career", 109, "M04_A", "img_Map_4", 1, 2, 26, 23, 20, 200, 5, 1, "COIN_FEW", false, 1, false, 2, 0, 1f, 1f),
			new LevelInfo (24, 81, 347, "career", 109, "M08_A", "img_Map_8", 1, 0, 1, 2, 3, 200, 4, 0, "COIN_FEW", false, 1, false, 3, 9, 1f, 1f),
			new LevelInfo (25, 81, 342, "career", 109, "M03_A", "img_Map_3", 1, 1, 80, 95, 110, 200, 5, 2, "COIN_FEW", false, 1, false, 4, 0, 1f, 1f),
			new LevelInfo (26, 81, 344, "career", 108, "M05_A", "img_Map_5", 1, 4, 1, 2, 3, 300, 6, 0, "COIN_FEW", true, 1, false, 5, 9, 1f, 1f),
			new LevelInfo (27, 81, 343, "career", 108, "M04_A", "img_Map_4", 1, 0, 1, 2, 3, 200, 3, 0, "COIN_FEW", false, 1, false, 0, 9, 1f, 1f),
			new LevelInfo (28, 81, 347, "career", 109, "M08_A", "img_Map_8", 1, 2, 26, 23, 20, 200, 3, 1, "COIN_FEW", false, 1, false, 0, 0, 1f, 1f),
			new LevelInfo (29, 81, 344, "career", 109, "M05_A", "img_Map_5", 1, 3, 700, 650, 600, 300, 1, 2, "COIN_MUCH", false, 1, false, 1, 0, 1f, 1f),
		},
		new LevelInfo[ ] { 
			new LevelInfo (30, 82, 342, "career", 109, "M03_A", "img_Map_3", 1, 0, 1, 2, 3, 200, 5, 0, "COIN_FEW", false, 1, false, 2, 9, 1f, 1f),
			new LevelInfo (31, 82, 345, "career", 109, "M06_A", "img_Map_6", 1, 1, 60, 70, 80, 200, 4, 2, "COIN_FEW", true, 2, false, 3, 0, 1f, 1f),
			new LevelInfo (32, 82, 342, "career", 109, "M03_A", "img_Map_3", 1, 4, 1, 2, 3, 200, 5, 0, "COIN_FEW", false, 1, false, 4, 9, 1f, 1f),
			new LevelInfo (33, 82, 344, "career", 108, "M05_A", "img_Map_5", 1, 0, 1, 2, 3, 300, 6, 0, "COIN_FEW", false, 1, false, 5, 9, 1f, 1f),
			new LevelInfo (34, 82, 343, "career", 108, "M04_A", "img_Map_4", 1, 2, 26, 23, 20, 85, 3, 1, "COIN_FEW", false, 1, false, 0, 0, 1f, 1f),
			new LevelInfo (35, 82, 345, "career", 109, "M06_A", "img_Map_6", 1, 0, 1, 2, 3, 300, 4, 0, "COIN_FEW", true, 2, false, 3, 9, 1f, 1f),
			new LevelInfo (36, 82, 344, "career", 109, "M05_A", "img_Map_5", 1, 1, 190, 205, 220, 300, 5, 2, "COIN_FEW", true, 1, false, 4, 0, 1f, 1f),
			new LevelInfo (37, 82, 345, "career", 108, "M06_A", "img_Map_6", 1, 4, 1, 2, 3, 200, 6, 0, "COIN_FEW", true, 2, false, 5, 9, 1f, 1f),
			new LevelInfo (38, 82, 346, "career", 108, "M07_A", "img_Map_7", 1, 2, 30, 26, 22, 200, 6, 1, "COIN_FEW", true, 1, false, 5, 0, 1f, 1f),
			new LevelInfo (39, 82, 344, "career", 108, "M05_A", "img_Map_5", 1, 3, 650, 600, 550, 300, 3, 0, "COIN_MUCH", false, 1, false, 0, 0, 1f, 1f),
		},
		new LevelInfo[ ] { 
			new LevelInfo (40, 83, 340, "career", 109, "M01_A", "img_Map_1", 1, 1, 90, 100, 110, 200, 5, 2, "COIN_FEW", true, 1, false, 2, 0, 1f, 1f),
			new LevelInfo (41, 83, 345, "career", 109, "M06_A", "img_Map_6", 1, 4, 1, 2, 3, 200, 4, 0, "COIN_FEW", true, 2, false, 3, 9, 1f, 1f),
			new LevelInfo (42, 83, 341, "career", 109, "M02_A", "img_Map_2", 1, 1, 80, 95, 110, 200, 5, 2, "COIN_FEW", true, 1, false, 4, 0, 1f, 1f),
			new LevelInfo (43, 83, 347, "career", 108, "M08_A", "img_Map_8", 1, 2, 28, 24, 20, 200, 6, 1, "COIN_FEW", true, 1, false, 5, 0, 1f, 1f),
			new LevelInfo (44, 83, 341, "career", 108, "M02_A", "img_Map_2", 1, 0, 1, 2, 3, 200, 3, 0, "COIN_FEW", true, 1, false, 0, 9, 1f, 1f),
			new LevelInfo (45, 83, 345, "career", 109, "M06_A", "img_Map_6", 1, 2, 20, 16, 12, 200, 4, 1, "COIN_FEW", true, 2, false, 3, 0, 1f, 1f),
			new LevelInfo (46, 83, 347, "career", 109, "M08_A", "img_Map_8", 1, 0, 1, 2, 3, 200, 5, 0, "COIN_FEW", true, 1, false, 4, 9, 1f, 1f),
			new LevelInfo (47, 83, 341, "career", 108, "M02_A", "img_Map_2", 1, 2, 28, 24, 20, 200, 6, 1, "COIN_FEW", true, 1, false, 5, 0, 1f, 1f),
			new LevelInfo (48, 83, 346, "career", 109, "M07_A", "img_Map_7", 1, 0, 1, 2, 3, 200, 4, 0, "COIN_FEW", true, 1, false, 3, 9, 1f, 1f),
			new LevelInfo (49, 83, 340, "career", 109, "M01_A", "img_Map_1", 1, 4, 1, 2, 3, 200, 5, 0, "COIN_FEW", true, 1, false, 4, 9, 1f, 1f),
			new LevelInfo (50, 83, 346, "career", 108, "M07_A", "img_Map_7", 1, 1, 65, 80, 95, 200, 6, 2, "COIN_FEW", true, 1, false, 5, 0, 1f, 1f),
			new LevelInfo (51, 83, 345, "career", 108, "M06_A", "img_Map_6", 1, 3, 220, 200, 180, 200, 3, 2, "COIN_MUCH", true, 2, false, 0, 0, 1f, 1f),
		},
		new LevelInfo[ ] { 
			new LevelInfo (52, 84, 346, "career", 109, "M07_A", "img_Map_7", 1, 4, 1, 2, 3, 200, 5, 0, "COIN_FEW", true, 1, false, 4, 9, 1f, 1f),
			new LevelInfo (53, 84, 343, "career", 109, "M04_A", "img_Map_4", 1, 0, 1, 2, 3, 200, 5, 0, "COIN_FEW", false, 1, false, 2, 9, 1f, 1f),
			new LevelInfo (54, 84, 341, "career", 108, "M02_A", "img_Map_2", 1, 2, 22, 20, 18, 200, 3, 1, "COIN_FEW", true, 1, false, 0, 0, 1f, 1f),
			new LevelInfo (55, 84, 347, "career", 109, "M08_A", "img_Map_8", 1, 1, 75, 80, 90, 200, 4, 2, "COIN_FEW", false, 1, false, 3, 0, 1f, 1f),
			new LevelInfo (56, 84, 342, "career", 109, "M03_A", "img_Map_3", 1, 0, 1, 2, 3, 200, 5, 0, "COIN_FEW", false, 1, false, 2, 9, 1f, 1f),
			new LevelInfo (57, 84, 341, "career", 109, "M02_A", "img_Map_2", 1, 4, 1, 2, 3, 200, 5, 0, "COIN_FEW", true, 1, false, 4, 9, 1f, 1f),
			new LevelInfo (58, 84, 343, "career", 109, "M04_A", "img_Map_4", 1, 1, 75, 80, 90, 200, 4, 2, "COIN_FEW", false, 1, false, 3, 0, 1f, 1f),
			new LevelInfo (59, 84, 347, "career", 109, "M08_A", "img_Map_8", 1, 0, 1, 2, 3, 200, 5, 0, "COIN_FEW", false, 1, false, 2, 9, 1f, 1f),
			new LevelInfo (60, 84, 344, "career", 108, "M05_A", "img_Map_5", 1, 3, 750, 650, 550, 300, 3, 2, "COIN_MUCH", true, 1, false, 0, 0, 1f, 1f),
		},
		new LevelInfo[ ] { 
			new LevelInfo (61, 337, 345, "career", 109, "M06_A", "img_Map_6", 1, 0, 1, 2, 3, 200, 5, 0, "COIN_FEW", false, 2, false, 2, 9, 1f, 1f),
			new LevelInfo (62, 337, 341, "career", 109, "M02_A", "img_Map_2", 1, 1, 70, 75, 80, 200, 4, 2, "COIN_FEW", false, 1, false, 3, 0, 1f, 1f),
			new LevelInfo (63, 337, 346, "career", 109, "M07_A", "img_Map_7", 1, 4, 1, 2, 3, 200, 5, 0, "COIN_FEW", true, 1, false, 4, 9, 1f, 1f),
			new LevelInfo (64, 337, 345, "career", 108, "M06_A", "img_Map_6", 1, 0, 1, 2, 3, 200, 6, 0, "COIN_FEW", false, 2, false, 5, 9, 1f, 1f),
			new LevelInfo (65, 337, 347, "career", 108, "M08_A", "img_Map_8", 1, 2, 28, 24, 20, 200, 3, 1, "COIN_FEW", true, 1, false, 0, 0, 1f, 1f),
			new LevelInfo (66, 337, 346, "career", 109, "M07_A", "img_Map_7", 1, 1, 60, 75, 90, 200, 4, 2, "COIN_FEW", true, 1, false, 3, 0, 1f, 1f),
			new LevelInfo (67, 337, 341, "career", 109, "M02_A", "img_Map_2", 1, 2, 30, 26, 22, 200, 5, 1, "COIN_FEW", false, 1, false, 4, 0, 1f, 1f),
			new LevelInfo (68, 337, 347, "career", 108, "M08_A", "img_Map_8", 1, 4, 1, 2, 3, 200, 6, 0, "COIN_FEW", true, 1, false, 5, 9, 1f, 1f),
			new LevelInfo (69, 337, 340, "career", 108, "M01_A", "img_Map_1", 1, 0, 1, 2, 3, 200, 6, 0, "COIN_FEW", false, 1, false, 5, 9, 1f, 1f),
			new LevelInfo (70, 337, 347, "career", 108, "M08_A", "img_Map_8", 1, 3, 350, 300, 250, 200, 3, 2, "COIN_MUCH", true, 1, false, 0, 0, 1f, 1f),
		},
		new LevelInfo[ ] { 
			new LevelInfo (71, 338, 346, "career", 109, "M07_A", "img_Map_7", 1, 2, 30, 26, 22, 200, 5, 1, "COIN_FEW", true, 1, false, 2, 0, 1f, 1f),
			new LevelInfo (72, 338, 347, "career", 109, "M08_A", "img_Map_8", 1, 0, 1, 2, 3, 200, 4, 0, "COIN_FEW", false, 1, false, 3, 9, 1f, 1f),
			new LevelInfo (73, 338, 345, "career", 109, "M06_A", "img_Map_6", 1, 1, 60, 75, 90, 200, 5, 2, "COIN_FEW", false, 2, false, 4, 0, 1f, 1f),
			new LevelInfo (74, 338, 341, "career", 108, "M02_A", "img_Map_2", 1, 0, 1, 2, 3, 200, 6, 0, "COIN_FEW", false, 1, false, 5, 9, 1f, 1f),
			new LevelInfo (75, 338, 347, "career", 108, "M08_A", "img_Map_8", 1, 2, 30, 26, 22, 200, 3, 1, "COIN_FEW", false, 1, false, 0, 0, 1f, 1f),
			new LevelInfo (76, 338, 345, "career", 109, "M06_A", "img_Map_6", 1, 4, 1, 2, 3, 200, 4, 0, "COIN_FEW", false, 2, false, 3, 9, 1f, 1f),
			new LevelInfo (77, 338, 341, "career", 109, "M02_A", "img_Map_2", 1, 1, 70, 80, 90, 200, 5, 0, "COIN_FEW", false, 1, false, 4, 9, 1f, 1f),
			new LevelInfo (78, 338, 347, "career", 108, "M08_A", "img_Map_8", 1, 0, 1, 2, 3, 200, 6, 0, "COIN_FEW", false, 1, false, 5, 9, 1f, 1f),
			new LevelInfo (79, 338, 346, "career", 108, "M07_A", "img_Map_7", 1, 3, 350, 300, 250, 200, 3, 2, "COIN_MUCH", true, 1, false, 0, 0, 1f, 1f),
		},
		new LevelInfo[ ] { 
			new LevelInfo (80, 339, 346, "career", 109, "M07_A", "img_Map_7", 1, 2, 33, 30, 27, 200, 5, 1, "COIN_FEW", false, 1, false, 2, 0, 1f, 1f),
			new LevelInfo (81, 339, 340, "career", 109, "M01_A", "img_Map_1", 1, 0, 1, 2, 3, 200, 4, 0, "COIN_FEW", true, 1, false, 3, 9, 1f, 1f),
			new LevelInfo (82, 339, 346, "career", 109, "M07_A", "img_Map_7", 1, 0, 1, 2, 3, 200, 5, 0, "COIN_FEW", true, 1, false, 4, 9, 1f, 1f),
			new LevelInfo (83, 339, 343, "career", 108, "M04_A", "img_Map_4", 1, 0, 1, 2, 3, 300, 6, 0, "COIN_FEW", true, 1, false, 5, 9, 1f, 1f),
			new LevelInfo (84, 339, 344, "career", 108, "M05_A", "img_Map_5", 1, 0, 1, 2, 3, 300, 3, 0, "COIN_FEW", true, 1, false, 0, 9, 1f, 1f),
			new LevelInfo (85, 339, 345, "career", 109, "M06_A", "img_Map_6", 1, 0, 1, 2, 3, 200, 4, 0, "COIN_FEW", true, 2, false, 3, 9, 1f, 1f),
			new LevelInfo (86, 339, 341, "career", 109, "M02_A", "img_Map_2", 1, 0, 1, 2, 3, 200, 5, 0, "COIN_FEW", true, 1, false, 4, 9, 1f, 1f),
			new LevelInfo (87, 339, 347, "career", 108, "M08_A", "img_Map_8", 1, 0, 1, 2, 3, 200, 6, 0, "COIN_FEW", true, 1, false, 5, 9, 1f, 1f),
			new LevelInfo (88, 339, 346, "career", 108, "M07_A", "img_Map_7", 1, 0, 1, 2, 3, 200, 3, 0, "COIN_FEW", true, 1, false, 0, 9, 1f, 1f),
		},
	};
}
