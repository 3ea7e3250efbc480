/// <summary>
/// Holds every piece of player-facing text for the game in one two-dimensional string table, with
/// named integer ids for addressing it. The first index picks one of two rows, which line up with
/// LANGUAGE_Chinese (0) and LANGUAGE_English (1), and the second index is a STR_ id, so an entry is
/// read as data[row, id]. An id is only a position: its text is whatever sits at that zero-based
/// place in the row's initializer. Most ids run without gaps from 0 to 465. The STR_GUIDE_ names up
/// to FEATURE13 and the game-mode _IMG_TXT, RECOMMEND and _HINT names reuse values already held by
/// other names. The class declares only constants and the table and keeps no other state.
/// </summary>
public class StringData {
	/// <summary>
	/// The two language values are the only row indexes the table has. The value of each constant,
	/// not its name, decides which row is read. Row 0 is the first initializer block below and row
	/// 1 the second.
	/// </summary>
	public const int LANGUAGE_Chinese = 0;
	public const int LANGUAGE_English = 1;
	/// <summary>
	/// This equals the table's first dimension, since the initializer has exactly two row blocks. A
	/// loop from 0 to _LANGUAGE_COUNT - 1 therefore touches every row once.
	/// </summary>
	public const int _LANGUAGE_COUNT = 2;

	/// <summary>
	/// The ids from here on are column positions in both rows. STR_PRIMARY_EXIT at 0 reads the
	/// first string of a row, STR_PRIMARY_ABOUT at 1 the second, and so on. Because position is the
	/// only link, inserting or deleting one string in a row shifts the text of every later id by
	/// one, unless every constant above that point is renumbered to match.
	/// </summary>
	public const int STR_PRIMARY_EXIT = 0;
	public const int STR_PRIMARY_ABOUT = 1;
	public const int STR_PRIMARY_HELP = 2;
	/// <summary>
	/// The spelling of this name is used as it stands elsewhere, so renaming it means updating
	/// every reference. Its value 3 reads the fourth entry of each row.
	/// </summary>
	public const int STR_PRIMARY_STEUP = 3;
	public const int STR_PRIMARY_NOTICE = 4;
	public const int STR_PRIMARY_SIGNIN = 5;
	/// <summary>
	/// The About block spans 6 to 24. Headings and their follow-up lines alternate: TABLE1 is 7 and
	/// TABLE1_1 is 8, TABLE2 is 9 and TABLE2_1 is 10, and so on. TABLE8 alone has three follow-ups,
	/// at 22, 23 and 24, so STR_HELP_TITLE lands on 25.
	/// </summary>
	public const int STR_ABOUT_TITLE = 6;
	public const int STR_ABOUT_TABLE1 = 7;
	public const int STR_ABOUT_TABLE1_1 = 8;
	public const int STR_ABOUT_TABLE2 = 9;
	public const int STR_ABOUT_TABLE2_1 = 10;
	public const int STR_ABOUT_TABLE3 = 11;
	public const int STR_ABOUT_TABLE3_1 = 12;
	public const int STR_ABOUT_TABLE4 = 13;
	public const int STR_ABOUT_TABLE4_1 = 14;
	public const int STR_ABOUT_TABLE5 = 15;
	public const int STR_ABOUT_TABLE5_1 = 16;
	public const int STR_ABOUT_TABLE6 = 17;
	public const int STR_ABOUT_TABLE6_1 = 18;
	public const int STR_ABOUT_TABLE7 = 19;
	public const int STR_ABOUT_TABLE7_1 = 20;
	public const int STR_ABOUT_TABLE8 = 21;
	public const int STR_ABOUT_TABLE8_1 = 22;
	public const int STR_ABOUT_TABLE8_2 = 23;
	public const int STR_ABOUT_TABLE8_3 = 24;
	/// <summary>
	/// The Help block spans 25 to 37. Each of its three headings is followed by three lines, so the
	/// headings sit four apart: TABLE1 at 26, TABLE2 at 30 and TABLE3 at 34. Row 1 fills 26 to 37
	/// with string.Empty, and those entries still occupy their positions.
	/// </summary>
	public const int STR_HELP_TITLE = 25;
	public const int STR_HELP_TABLE1 = 26;
	public const int STR_HELP_TABLE1_1 = 27;
	public const int STR_HELP_TABLE1_2 = 28;
	public const int STR_HELP_TABLE1_3 = 29;
	public const int STR_HELP_TABLE2 = 30;
	public const int STR_HELP_TABLE2_1 = 31;
	public const int STR_HELP_TABLE2_2 = 32;
	public const int STR_HELP_TABLE2_3 = 33;
	public const int STR_HELP_TABLE3 = 34;
	public const int STR_HELP_TABLE3_1 = 35;
	public const int STR_HELP_TABLE3_2 = 36;
	public const int STR_HELP_TABLE3_3 = 37;
	/// <summary>
	/// The Settings block spans 38 to 49. Six labels come first, and then six option words at 44 to
	/// 49. The option words are in three pairs that match the label order: key/gravity for control
	/// at 44/45, standard/overlook for view at 46/47, and on/off at 48/49.
	/// </summary>
	public const int STR_SETTING_TITLE = 38;
	public const int STR_SETTING_CONTRL = 39;
	public const int STR_SETTING_VIEW = 40;
	public const int STR_SETTING_BGM = 41;
	public const int STR_SETTING_SFX = 42;
	public const int STR_SETTING_FLUENCY = 43;
	public const int STR_SETTING_OPTION_KEY = 44;
	public const int STR_SETTING_OPTION_GRAVITY = 45;
	public const int STR_SETTING_OPTION_STANDARD = 46;
	public const int STR_SETTING_OPTION_OVERLOOK = 47;
	public const int STR_SETTING_OPTION_ON = 48;
	public const int STR_SETTING_OPTION_OFF = 49;
	/// <summary>
	/// The four car-screen buttons take 50 to 53. In row 0 the upgrade label at 52 holds a \r\n, so
	/// that text renders on two lines.
	/// </summary>
	public const int STR_BTN_BUY_CARPACK = 50;
	public const int STR_BTN_CAR_PAINT = 51;
	public const int STR_BTN_CAR_UPGRADE = 52;
	public const int STR_BTN_BUY_CAR = 53;
	/// <summary>
	/// In both rows the entry at 54 carries {0} and {1} markers with bracketed colour markup around
	/// {0}. Any code that fills it in String.Format style must pass at least two arguments; passing
	/// one raises a FormatException.
	/// </summary>
	public const int STR_PERFORMANCE = 54;
	/// <summary>
	/// Car stats take 55 to 62. The four stat labels SPD, ACC, CON and IMP are at 56 to 59 in that
	/// order. The three impact grades LOW, MEDIUM and HIGH follow at 60 to 62, so a grade index 0
	/// to 2 added to 60 lands on them.
	/// </summary>
	public const int STR_CAR_CURRENT = 55;
	public const int STR_CAR_SPD = 56;
	/// <summary>
	/// The career label at 63, the continue button at 64 and the two bracket separators at 65 and
	/// 66 are single-entry ids. The separators are one character each in both rows.
	/// </summary>
	public const int STR_CAR_ACC = 57;
	public const int STR_CAR_CON = 58;
	public const int STR_CAR_IMP = 59;
	public const int STR_CAR_IMP_LOW = 60;
	public const int STR_CAR_IMP_MEDIUM = 61;
	public const int STR_CAR_IMP_HIGH = 62;
	public const int STR_CAR_THE_DRIVER_CAREER = 63;
	public const int STR_BTN_CONTINUE = 64;
	public const int STR_COMMON_SEPARATOR_BRACKET_LEFT = 65;
	public const int STR_COMMON_SEPARATOR_BRACKET_RIGHT = 66;
	/// <summary>
	/// The twelve car-name ids are consecutive, 67 through 78. Their order here must match the
	/// order of the twelve names in each row's car section. The two rows give different text at the
	/// same positions, so which name is shown depends only on the row chosen.
	/// </summary>
	public const int STR_CAR_WRANGLER = 67;
	public const int STR_CAR_AE86 = 68;
	public const int STR_CAR_CAMARO = 69;
	public const int STR_CAR_X6 = 70;
	public const int STR_CAR_911 = 71;
	public const int STR_CAR_F458 = 72;
	public const int STR_CAR_LP570 = 73;
	public const int STR_CAR_HX = 74;
	public const int STR_CAR_MUSTANG = 75;
	public const int STR_CAR_VENENO = 76;
	public const int STR_CAR_VEYRON = 77;
	public const int STR_CAR_AGERA = 78;
	/// <summary>
	/// Chapter titles 1 to 6 sit at 79 to 84, but chapters 7 to 9 are declared far later at 337 to
	/// 339. For example, STR_CHAPTER_1 + 6 is 85, which is STR_CHAPTER_UNLOCK_TITLE and not chapter
	/// 7.
	/// </summary>
	public const int STR_CHAPTER_1 = 79;
	public const int STR_CHAPTER_2 = 80;
	public const int STR_CHAPTER_3 = 81;
	public const int STR_CHAPTER_4 = 82;
	public const int STR_CHAPTER_5 = 83;
	public const int STR_CHAPTER_6 = 84;
	public const int STR_CHAPTER_UNLOCK_TITLE = 85;
	/// <summary>
	/// In row 0 the unlock description at 86 has a {0} marker, while row 1's text at the same
	/// position has none. Formatting either row with one argument still succeeds.
	/// </summary>
	public const int STR_CHAPTER_UNLOCK_DESC = 86;
	/// <summary>
	/// The seven mode names take 87 to 93. Each mode's _DESC is exactly 8 higher for RANK through
	/// DRIFT: RANK 87 gives 95, DRIFT 92 gives 100. TEST at 93 has no _DESC, and 93 + 8 = 101 is
	/// STR_LEVEL_RECOMMEND.
	/// </summary>
	public const int STR_GAME_MODE_RANK = 87;
	public const int STR_GAME_MODE_TIME = 88;
	public const int STR_GAME_MODE_IMPACT = 89;
	public const int STR_GAME_MODE_COIN = 90;
	public const int STR_GAME_MODE_SURVIVOR = 91;
	public const int STR_GAME_MODE_DRIFT = 92;
	public const int STR_GAME_MODE_TEST = 93;
	/// <summary>
	/// STR_LEVEL_SPECIAL at 94 sits between TEST (93) and RANK_DESC (95). So the mode names and
	/// their descriptions are not one unbroken run of mode-indexed pairs.
	/// </summary>
	public const int STR_LEVEL_SPECIAL = 94;
	public const int STR_GAME_MODE_RANK_DESC = 95;
	public const int STR_GAME_MODE_TIME_DESC = 96;
	public const int STR_GAME_MODE_IMPACT_DESC = 97;
	public const int STR_GAME_MODE_COIN_DESC = 98;
	public const int STR_GAME_MODE_SURVIVOR_DESC = 99;
	public const int STR_GAME_MODE_DRIFT_DESC = 100;
	/// <summary>
	/// The recommended and restricted vehicle labels are 101 and 102. Both rows end these entries
	/// with a colon, so text placed after them follows directly.
	/// </summary>
	public const int STR_LEVEL_RECOMMEND = 101;
	public const int STR_LEVEL_RESTRICTION = 102;
	public const int STR_BTN_SELECT_CAR = 103;
	/// <summary>
	/// The eight map names take 104 to 111 in the order M01 to M08. A second set of eight map
	/// names, STR_NAMELEVELMAP_1 to _8, lives separately at 340 to 347 and is not offset from this
	/// set by a shared constant.
	/// </summary>
	public const int STR_MAP_M01 = 104;
	public const int STR_MAP_M02 = 105;
	public const int STR_MAP_M03 = 106;
	public const int STR_MAP_M04 = 107;
	public const int STR_MAP_M05 = 108;
	public const int STR_MAP_M06 = 109;
	public const int STR_MAP_M07 = 110;
	public const int STR_MAP_M08 = 111;
	/// <summary>
	/// The twelve racer ids are consecutive, 112 to 123. The values 121, 122 and 123 are also used
	/// by STR_GAME_MODE_RANK_IMG_TXT, TIME_IMG_TXT and IMPACT_IMG_TXT, so those names return the
	/// same strings as RACER_10 to RACER_12.
	/// </summary>
	public const int STR_RACER_1 = 112;
	public const int STR_RACER_2 = 113;
	public const int STR_RACER_3 = 114;
	public const int STR_RACER_4 = 115;
	public const int STR_RACER_5 = 116;
	public const int STR_RACER_6 = 117;
	public const int STR_RACER_7 = 118;
	public const int STR_RACER_8 = 119;
	public const int STR_RACER_9 = 120;
	public const int STR_RACER_10 = 121;
	public const int STR_RACER_11 = 122;
	public const int STR_RACER_12 = 123;
	/// <summary>
	/// STR_NOTICE_GET_AWARD at 125 holds two markers, {0} and {1}, in both rows, so filling it
	/// needs two arguments. The value 124 is shared with STR_GAME_MODE_COIN_IMG_TXT, and 125 with
	/// STR_GAME_MODE_SURVIVOR_IMG_TXT.
	/// </summary>
	public const int STR_COMMON_SEPARATOR_MULTIPLY = 124;
	public const int STR_NOTICE_GET_AWARD = 125;
	/// <summary>
	/// The three item names at 126 to 128 each have a _DETAIL exactly 3 higher: N2O 126 gives 129,
	/// DASH 127 gives 130, MAGNET 128 gives 131. These six values are also reused by the
	/// DRIFT_IMG_TXT, RECOMMEND and first four _HINT names further down.
	/// </summary>
	public const int STR_ITEM_N2O = 126;
	public const int STR_ITEM_DASH = 127;
	public const int STR_ITEM_MAGNET = 128;
	public const int STR_ITEM_N2O_DETAIL = 129;
	public const int STR_ITEM_DASH_DETAIL = 130;
	public const int STR_ITEM_MAGNET_DETAIL = 131;
	/// <summary>
	/// STR_LEVEL_NEW is 132 and the four mode titles are 133 to 136. Both of these ranges are also
	/// taken by STR_GAME_MODE_SURVIVOR_HINT through STR_GAME_MODE_TEST_HINT, so those hint names
	/// read these entries.
	/// </summary>
	public const int STR_LEVEL_NEW = 132;
	public const int STR_GAME_MODE_TITLE_1 = 133;
	public const int STR_GAME_MODE_TITLE_2 = 134;
	public const int STR_GAME_MODE_TITLE_3 = 135;
	public const int STR_GAME_MODE_TITLE_4 = 136;
	/// <summary>
	/// The per-mode _CONDITION ids at 139 to 144 keep the mode order. Each one is the mode id plus
	/// 52: RANK 87 gives 139, and DRIFT 92 gives 144. The two numbered RANK_CONDITION_1 and _2
	/// entries at 137 and 138 come before them.
	/// </summary>
	public const int STR_GAME_MODE_RANK_CONDITION_1 = 137;
	public const int STR_GAME_MODE_RANK_CONDITION_2 = 138;
	public const int STR_GAME_MODE_RANK_CONDITION = 139;
	public const int STR_GAME_MODE_TIME_CONDITION = 140;
	public const int STR_GAME_MODE_IMPACT_CONDITION = 141;
	public const int STR_GAME_MODE_COIN_CONDITION = 142;
	public const int STR_GAME_MODE_SURVIVOR_CONDITION = 143;
	public const int STR_GAME_MODE_DRIFT_CONDITION = 144;
	/// <summary>
	/// Direction and lap labels take 145 to 147. In both rows the lap entry at 147 carries a single
	/// {0} marker for the count.
	/// </summary>
	public const int STR_MAP_FORWARD = 145;
	public const int STR_MAP_BACKWARD = 146;
	public const int STR_MAP_LAP = 147;
	/// <summary>
	/// The award detail, new record, equip and locked-paint entries take 148 to 151. The dialog ids
	/// that follow, 152 to 154, are the title and the confirm and cancel button text for a generic
	/// dialog.
	/// </summary>
	public const int STR_LEVEL_AWARD_DETAIL = 148;
	public const int STR_LEVEL_NEWRECORD = 149;
	public const int STR_EQUIP_TITLE = 150;
	public const int STR_DIALOG_PAINT_CAR_LOCKED = 151;
	public const int STR_DIALOG_TITLE = 152;
	public const int STR_DIALOG_BTN_CONFIRM = 153;
	public const int STR_DIALOG_BTN_CANCEL = 154;
	/// <summary>
	/// STR_MONEY at 155 is a single currency symbol in each row. The symbol differs between the
	/// rows.
	/// </summary>
	public const int STR_MONEY = 155;
	/// <summary>
	/// The three shop tabs take 156 to 158. STR_UPGRADE_MAX at 159 is the label for a stat at its
	/// top level.
	/// </summary>
	public const int STR_SHOP_TAB_1 = 156;
	public const int STR_SHOP_TAB_2 = 157;
	public const int STR_SHOP_TAB_3 = 158;
	public const int STR_UPGRADE_MAX = 159;
	/// <summary>
	/// The result block spans 160 to 185. From 175 on, each mode pairs a result with its _CONDITION
	/// one slot higher: TIME 175 with 177 (UNPASS sits at 176 between them), IMPACT 178 with 179,
	/// COIN 180 with 181, SURVIVOR 182 with 183, and DRIFT 184 with 185.
	/// </summary>
	public const int STR_RESULT_RANK = 160;
	public const int STR_RESULT_RANK_CONDITION = 161;
	public const int STR_RESULT_UNFINISHED = 162;
	public const int STR_BTN_GO_LEVEL = 163;
	public const int STR_BTN_GO_RETRY = 164;
	public const int STR_BTN_GET_AWARD = 165;
	public const int STR_RESULT_HINT = 166;
	public const int STR_RESULT_CONDITION_HINT = 167;
	public const int STR_GET_AWARD_TITLE = 168;
	public const int STR_GET_MEDAL_HINT = 169;
	public const int STR_GET_COIN_HINT = 170;
	public const int STR_BTN_GET_AWARD_MAIN = 171;
	public const int STR_BTN_GET_AWARD_CONTINUE = 172;
	/// <summary>
	/// These are the test-drive variants of the result hint and condition hint at 166 and 167. They
	/// sit 7 ids higher, at 173 and 174.
	/// </summary>
	public const int STR_RESULT_HINT_TEST = 173;
	public const int STR_RESULT_CONDITION_HINT_TEST = 174;
	public const int STR_RESULT_TIME = 175;
	public const int STR_RESULT_TIME_UNPASS = 176;
	public const int STR_RESULT_TIME_CONDITION = 177;
	public const int STR_RESULT_IMPACT = 178;
	public const int STR_RESULT_IMPACT_CONDITION = 179;
	public const int STR_RESULT_COIN = 180;
	public const int STR_RESULT_COIN_CONDITION = 181;
	public const int STR_RESULT_SURVIVOR = 182;
	public const int STR_RESULT_SURVIVOR_CONDITION = 183;
	public const int STR_RESULT_DRIFT = 184;
	public const int STR_RESULT_DRIFT_CONDITION = 185;
	/// <summary>
	/// The four upgrade info lines at 187 to 190 follow the same SPD, ACC, CON, IMP order as the
	/// car stat labels at 56 to 59. Each info line is the stat id plus 131, for example ACC 57
	/// gives 188. STR_UPGRADE_ALL at 191 closes the block.
	/// </summary>
	public const int STR_UPGRADE_TITLE = 186;
	public const int STR_UPGRADE_SPD_INFO = 187;
	public const int STR_UPGRADE_ACC_INFO = 188;
	public const int STR_UPGRADE_CON_INFO = 189;
	public const int STR_UPGRADE_IMP_INFO = 190;
	public const int STR_UPGRADE_ALL = 191;
	/// <summary>
	/// The ten mission names take 192 to 201, and each _INFO is exactly 10 higher: GUIDE 192 gives
	/// 202, MEDAL 200 gives 210. Most row-0 info texts carry one {0} marker with bracketed colour
	/// markup around it.
	/// </summary>
	public const int STR_MISSION_GUIDE = 192;
	public const int STR_MISSION_THREE = 193;
	public const int STR_MISSION_N2O = 194;
	public const int STR_MISSION_IMPACT = 195;
	public const int STR_MISSION_COIN = 196;
	public const int STR_MISSION_LIFE = 197;
	public const int STR_MISSION_DRIFT = 198;
	public const int STR_MISSION_PASS = 199;
	public const int STR_MISSION_MEDAL = 200;
	public const int STR_MISSION_UPGRADE = 201;
	public const int STR_MISSION_GUIDE_INFO = 202;
	public const int STR_MISSION_THREE_INFO = 203;
	public const int STR_MISSION_N2O_INFO = 204;
	public const int STR_MISSION_IMPACT_INFO = 205;
	public const int STR_MISSION_COIN_INFO = 206;
	public const int STR_MISSION_LIFE_INFO = 207;
	public const int STR_MISSION_DRIFT_INFO = 208;
	public const int STR_MISSION_PASS_INFO = 209;
	public const int STR_MISSION_MEDAL_INFO = 210;
	public const int STR_MISSION_UPGRADE_INFO = 211;
	/// <summary>
	/// The three paint category labels take 212 to 214. In row 0 each holds a \r\n, so the label
	/// renders on two lines.
	/// </summary>
	public const int STR_PAINT_BASEIC = 212;
	public const int STR_PAINT_CLASSIC = 213;
	public const int STR_PAINT_PRECIOUS = 214;
	/// <summary>
	/// In both rows the four diamond-pack purchase prompts at 215 to 218 have identical text with
	/// one {0} marker. The four ids differ only in which slot they read.
	/// </summary>
	public const int STR_DIALOG_BUY_DIAMONDPACK_1 = 215;
	public const int STR_DIALOG_BUY_DIAMONDPACK_2 = 216;
	public const int STR_DIALOG_BUY_DIAMONDPACK_3 = 217;
	public const int STR_DIALOG_BUY_DIAMONDPACK_4 = 218;
	/// <summary>
	/// Currency names, the daily check-in entries at 221 and 222, and two more item labels take 219
	/// to 224. In row 0 the daily description at 222 uses only {1}, and row 1 uses {0} and {1}, so
	/// callers need two arguments in either case.
	/// </summary>
	public const int STR_ITEM_COIN = 219;
	public const int STR_ITEM_DIAMOND = 220;
	public const int STR_DAILY_NUM = 221;
	public const int STR_DAILY_DESC = 222;
	public const int STR_BTN_BUY_DUOBAO = 223;
	public const int STR_ITEM_MOTOR = 224;
	/// <summary>
	/// The four pause-menu buttons take 225 to 228, one id each, in the order resume, restart,
	/// setting, quit.
	/// </summary>
	public const int STR_BTN_RESUME = 225;
	public const int STR_BTN_RESTART = 226;
	public const int STR_BTN_SETTING = 227;
	public const int STR_BTN_QUIT = 228;
	/// <summary>
	/// The pack ids are not one uniform stride. For DIAMONDPACK_1 to COINPACK_3 the _TITLE is 12
	/// above the name and the _DETAIL is 19 above it: 229, 241, 248. The item pack's title is 260
	/// and the car packs' titles are 261 to 264. COINPACK_4 and its title and detail were placed
	/// later, at 276 to 278.
	/// </summary>
	public const int STR_ITEM_DIAMONDPACK_1 = 229;
	public const int STR_ITEM_DIAMONDPACK_2 = 230;
	public const int STR_ITEM_DIAMONDPACK_3 = 231;
	public const int STR_ITEM_DIAMONDPACK_4 = 232;
	public const int STR_ITEM_COINPACK_1 = 233;
	public const int STR_ITEM_COINPACK_2 = 234;
	public const int STR_ITEM_COINPACK_3 = 235;
	public const int STR_ITEM_ITEMPACK = 236;
	public const int STR_ITEM_CARPACK_1 = 237;
	public const int STR_ITEM_CARPACK_2 = 238;
	public const int STR_ITEM_CARPACK_3 = 239;
	public const int STR_ITEM_CARPACK_4 = 240;
	public const int STR_ITEM_DIAMONDPACK_1_TITLE = 241;
	public const int STR_ITEM_DIAMONDPACK_2_TITLE = 242;
	public const int STR_ITEM_DIAMONDPACK_3_TITLE = 243;
	public const int STR_ITEM_DIAMONDPACK_4_TITLE = 244;
	public const int STR_ITEM_COINPACK_1_TITLE = 245;
	public const int STR_ITEM_COINPACK_2_TITLE = 246;
	public const int STR_ITEM_COINPACK_3_TITLE = 247;
	public const int STR_ITEM_DIAMONDPACK_1_DETAIL = 248;
	public const int STR_ITEM_DIAMONDPACK_2_DETAIL = 249;
	public const int STR_ITEM_DIAMONDPACK_3_DETAIL = 250;
	public const int STR_ITEM_DIAMONDPACK_4_DETAIL = 251;
	public const int STR_ITEM_COINPACK_1_DETAIL = 252;
	public const int STR_ITEM_COINPACK_2_DETAIL = 253;
	public const int STR_ITEM_COINPACK_3_DETAIL = 254;
	public const int STR_ITEM_ITEMPACK_DETAIL = 255;
	public const int STR_ITEM_CARPACK_1_DETAIL = 256;
	public const int STR_ITEM_CARPACK_2_DETAIL = 257;
	public const int STR_ITEM_CARPACK_3_DETAIL = 258;
	public const int STR_ITEM_CARPACK_4_DETAIL = 259;
	public const int STR_ITEM_ITEMPACK_TITLE = 260;
	public const int STR_ITEM_CARPACK_1_TITLE = 261;
	public const int STR_ITEM_CARPACK_2_TITLE = 262;
	public const int STR_ITEM_CARPACK_3_TITLE = 263;
	public const int STR_ITEM_CARPACK_4_TITLE = 264;
	/// <summary>
	/// The gift and charge buttons are 265 and 266, and the mission status words and task tabs take
	/// 267 to 272. In row 0 the six entries from 267 to 272 are written on one source line, but
	/// each still counts as one position.
	/// </summary>
	public const int STR_BTN_GET_GIFT = 265;
	public const int STR_BTN_CHARGE_SOME = 266;
	public const int STR_MISSION_GOT = 267;
	public const int STR_MISSION_REWARD = 268;
	public const int STR_MISSION_GET_REWARD = 269;
	public const int STR_BTN_TASK = 270;
	public const int STR_BTN_DAILY_TASK = 271;
	public const int STR_BTN_STORY_TASK = 272;
	/// <summary>
	/// Ids 274 and 275 are also the values of STR_GUIDE_SKIP_BTN and STR_GUIDE_CONTROL0. The shop
	/// task buttons and those guide names return the same string, and editing that slot changes
	/// both.
	/// </summary>
	public const int STR_DIALOG_SKIP_TIP = 273;
	public const int STR_BTN_SHOP_COIN_TASK = 274;
	public const int STR_BTN_SHOP_DIAMOND_TASK = 275;
	public const int STR_ITEM_COINPACK_4 = 276;
	public const int STR_ITEM_COINPACK_4_TITLE = 277;
	public const int STR_ITEM_COINPACK_4_DETAIL = 278;
	public const int STR_BTN_GO_CONTINUE = 279;
	public const int STR_MISSION_DIAMOND_INFO = 280;
	public const int STR_BTN_GUIDE = 281;
	/// <summary>
	/// The teaching text runs in four groups. MODE1 to 6 take 282 to 287, CONTROL1 to 7 take 288 to
	/// 294, FEATURE1 to 9 take 295 to 303, and TIP1 to 7 take 304 to 310. All of these values are
	/// also claimed by STR_GUIDE_CONTROL8 through STR_GUIDE_FEATURE13 further down.
	/// </summary>
	public const int STR_TEACH_MODE1 = 282;
	public const int STR_TEACH_MODE2 = 283;
	public const int STR_TEACH_MODE3 = 284;
	public const int STR_TEACH_MODE4 = 285;
	public const int STR_TEACH_MODE5 = 286;
	public const int STR_TEACH_MODE6 = 287;
	public const int STR_TEACH_CONTROL1 = 288;
	public const int STR_TEACH_CONTROL2 = 289;
	public const int STR_TEACH_CONTROL3 = 290;
	public const int STR_TEACH_CONTROL4 = 291;
	public const int STR_TEACH_CONTROL5 = 292;
	public const int STR_TEACH_CONTROL6 = 293;
	public const int STR_TEACH_CONTROL7 = 294;
	public const int STR_TEACH_FEATURE1 = 295;
	public const int STR_TEACH_FEATURE2 = 296;
	public const int STR_TEACH_FEATURE3 = 297;
	public const int STR_TEACH_FEATURE4 = 298;
	public const int STR_TEACH_FEATURE5 = 299;
	public const int STR_TEACH_FEATURE6 = 300;
	public const int STR_TEACH_FEATURE7 = 301;
	public const int STR_TEACH_FEATURE8 = 302;
	public const int STR_TEACH_FEATURE9 = 303;
	public const int STR_TEACH_TIP1 = 304;
	public const int STR_TEACH_TIP2 = 305;
	public const int STR_TEACH_TIP3 = 306;
	public const int STR_TEACH_TIP4 = 307;
	public const int STR_TEACH_TIP5 = 308;
	public const int STR_TEACH_TIP6 = 309;
	public const int STR_TEACH_TIP7 = 310;
	/// <summary>
	/// This quest info id breaks into the teaching tips at 311. That is why TIP7 is 310 but TIP8 is
	/// 312, not 311.
	/// </summary>
	public const int STR_MISSION_QUESTS_TOTAL_DIAMONDCONSUMPTION_INFO = 311;
	public const int STR_TEACH_TIP8 = 312;
	public const int STR_TEACH_TIP9 = 313;
	public const int STR_TEACH_TIP10 = 314;
	public const int STR_TEACH_TIP11 = 315;
	/// <summary>
	/// The four consumption and daily-task names take 316 to 321, and each _INFO is exactly 6
	/// higher: CONSUMPTION_DIAMOND 316 gives 322, DAILYTASK_STAR 321 gives 327.
	/// </summary>
	public const int STR_MISSION_CONSUMPTION_DIAMOND = 316;
	public const int STR_MISSION_CONSUMPTION_COIN = 317;
	public const int STR_MISSION_DAILYTASK_CAREER = 318;
	public const int STR_MISSION_DAILYTASK_ZOMBIE = 319;
	public const int STR_MISSION_DAILYTASK_TESTDRIVE = 320;
	public const int STR_MISSION_DAILYTASK_STAR = 321;
	public const int STR_MISSION_CONSUMPTION_DIAMOND_INFO = 322;
	public const int STR_MISSION_CONSUMPTION_COIN_INFO = 323;
	public const int STR_MISSION_DAILYTASK_CAREER_INFO = 324;
	public const int STR_MISSION_DAILYTASK_ZOMBIE_INFO = 325;
	public const int STR_MISSION_DAILYTASK_TESTDRIVE_INFO = 326;
	public const int STR_MISSION_DAILYTASK_STAR_INFO = 327;
	/// <summary>
	/// The five long-term quest names take 328 to 332, and their _INFO ids for the first four take
	/// 333 to 336, at +5. The fifth, TOTAL_DIAMONDCONSUMPTION_INFO, is 311, because 337 already
	/// belongs to STR_CHAPTER_7.
	/// </summary>
	public const int STR_MISSION_QUESTS_RECHARGE = 328;
	public const int STR_MISSION_QUESTS_TOTAL_COIN = 329;
	public const int STR_MISSION_QUESTS_TOTAL_DRIVINGDISTANCE = 330;
	public const int STR_MISSION_QUESTS_TOTAL_COINCONSUMPTION = 331;
	public const int STR_MISSION_QUESTS_TOTAL_DIAMONDCONSUMPTION = 332;
	public const int STR_MISSION_QUESTS_RECHARGE_INFO = 333;
	public const int STR_MISSION_QUESTS_TOTAL_COIN_INFO = 334;
	public const int STR_MISSION_QUESTS_TOTAL_DRIVINGDISTANCE_INFO = 335;
	public const int STR_MISSION_QUESTS_TOTAL_COINCONSUMPTION_INFO = 336;
	/// <summary>
	/// Chapters 7 to 9 continue the chapter titles here at 337 to 339, not after STR_CHAPTER_6 at
	/// 84.
	/// </summary>
	public const int STR_CHAPTER_7 = 337;
	public const int STR_CHAPTER_8 = 338;
	public const int STR_CHAPTER_9 = 339;
	public const int STR_NAMELEVELMAP_1 = 340;
	public const int STR_NAMELEVELMAP_2 = 341;
	public const int STR_NAMELEVELMAP_3 = 342;
	public const int STR_NAMELEVELMAP_4 = 343;
	public const int STR_NAMELEVELMAP_5 = 344;
	public const int STR_NAMELEVELMAP_6 = 345;
	public const int STR_NAMELEVELMAP_7 = 346;
	public const int STR_NAMELEVELMAP_8 = 347;
	/// <summary>
	/// Ids 348 to 356 cover the used-up test drive, the test-drive button, profile labels and
	/// purchase dialogs. In both rows, 353 and 355 carry {0} markers; row 0 also has a {1} at 353,
	/// so callers must supply both arguments.
	/// </summary>
	public const int STR_TEST_DRIVE_USED = 348;
	public const int STR_BTN_CAR_SHIJIA = 349;
	public const int STR_PROFILE_NAME = 350;
	public const int STR_PROFILE_HEAD = 351;
	public const int STR_DIALOG_NO_ENOUGH_COIN = 352;
	public const int STR_DIALOG_NO_ENOUGH_DIAMOND = 353;
	public const int STR_DIALOG_ENOUGH_DIAMOND = 354;
	public const int STR_DIALOG_ENOUGH_COIN = 355;
	public const int STR_DIALOG_VERSION_EXPIRE = 356;
	/// <summary>
	/// The later teaching ids alternate. Each CONTROL9 to CONTROL13 entry is followed directly by
	/// its TIP12 to TIP16 entry: CONTROL9 357 with TIP12 358, up to CONTROL13 365 with TIP16 366.
	/// </summary>
	public const int STR_TEACH_CONTROL9 = 357;
	public const int STR_TEACH_TIP12 = 358;
	public const int STR_TEACH_CONTROL10 = 359;
	public const int STR_TEACH_TIP13 = 360;
	public const int STR_TEACH_CONTROL11 = 361;
	public const int STR_TEACH_TIP14 = 362;
	public const int STR_TEACH_CONTROL12 = 363;
	public const int STR_TEACH_TIP15 = 364;
	public const int STR_TEACH_CONTROL13 = 365;
	public const int STR_TEACH_TIP16 = 366;
	/// <summary>
	/// The guide names from here to STR_GUIDE_FEATURE13 reuse values 274 to 317, which already
	/// belong to the shop task buttons, teaching mode, control, feature and tip ids. The guide text
	/// shown is therefore whatever text sits at those shared positions in the table.
	/// </summary>
	public const int STR_GUIDE_SKIP_BTN = 274;
	public const int STR_GUIDE_CONTROL0 = 275;
	public const int STR_GUIDE_CONTROL1 = 276;
	public const int STR_GUIDE_CONTROL2 = 277;
	public const int STR_GUIDE_CONTROL3 = 278;
	public const int STR_GUIDE_CONTROL4 = 279;
	public const int STR_GUIDE_CONTROL5 = 280;
	public const int STR_GUIDE_CONTROL6 = 281;
	public const int STR_GUIDE_CONTROL7 = 282;
	public const int STR_GUIDE_CONTROL8 = 283;
	public const int STR_GUIDE_CONTROL9 = 284;
	public const int STR_GUIDE_CONTROL10 = 285;
	public const int STR_GUIDE_CONTROL11 = 286;
	public const int STR_GUIDE_CONTROL12 = 287;
	public const int STR_GUIDE_CONTROL13 = 288;
	public const int STR_GUIDE_CONTROL14 = 289;
	public const int STR_GUIDE_CONTROL15 = 290;
	public const int STR_GUIDE_CONTROL16 = 291;
	public const int STR_GUIDE_CONTROL17 = 292;
	public const int STR_GUIDE_CONTROL18 = 293;
	public const int STR_GUIDE_LOSE1 = 294;
	public const int STR_GUIDE_WIN1 = 295;
	public const int STR_GUIDE_REWARD1 = 296;
	public const int STR_GUIDE_REWARD2 = 297;
	public const int STR_GUIDE_REWARD3 = 298;
	public const int STR_GUIDE_REWARD4 = 299;
	public const int STR_GUIDE_REWARD5 = 300;
	public const int STR_GUIDE_REWARD6 = 301;
	public const int STR_GUIDE_REWARD7 = 302;
	public const int STR_GUIDE_REWARD8 = 303;
	public const int STR_GUIDE_REWARD9 = 304;
	public const int STR_GUIDE_FEATURE1 = 305;
	public const int STR_GUIDE_FEATURE2 = 306;
	public const int STR_GUIDE_FEATURE3 = 307;
	public const int STR_GUIDE_FEATURE4 = 308;
	public const int STR_GUIDE_FEATURE5 = 309;
	public const int STR_GUIDE_FEATURE6 = 310;
	public const int STR_GUIDE_FEATURE7 = 311;
	public const int STR_GUIDE_FEATURE8 = 312;
	public const int STR_GUIDE_FEATURE9 = 313;
	public const int STR_GUIDE_FEATURE10 = 314;
	public const int STR_GUIDE_FEATURE11 = 315;
	public const int STR_GUIDE_FEATURE12 = 316;
	public const int STR_GUIDE_FEATURE13 = 317;
	public const int STR_GUIDE_FEATURE14 = 481;
	public const int STR_GUIDE_FEATURE15 = 482;
	public const int STR_GUIDE_FEATURE16 = 483;
	public const int STR_GUIDE_FEATURE17 = 484;
	public const int STR_GUIDE_FEATURE18 = 485;
	public const int STR_GUIDE_FEATURE19 = 486;
	public const int STR_GUIDE_ASSISTANT1 = 487;
	public const int STR_GUIDE_ASSISTANT2 = 488;
	public const int STR_GUIDE_ASSISTANT3 = 489;
	public const int STR_GUIDE_ASSISTANT4 = 490;
	public const int STR_GUIDE_ASSISTANT5 = 491;
	public const int STR_GUIDE_ASSISTANT6 = 492;
	public const int STR_GUIDE_ASSISTANT7 = 493;
	public const int STR_GUIDE_TIP1 = 494;
	public const int STR_GUIDE_TIP2 = 495;
	public const int STR_GUIDE_TIP3 = 496;
	public const int STR_GUIDE_TIP4 = 497;
	public const int STR_GUIDE_TIP5 = 498;
	public const int STR_GUIDE_TIP6 = 499;
	public const int STR_GUIDE_TIP7 = 500;
	public const int STR_GUIDE_TIP8 = 501;
	public const int STR_GUIDE_TIP9 = 502;
	public const int STR_GUIDE_TIP10 = 503;
	public const int STR_GUIDE_TIP11 = 504;
	public const int STR_GUIDE_TIP12 = 505;
	public const int STR_GUIDE_TIP13 = 506;
	public const int STR_GUIDE_TIP14 = 507;
	public const int STR_GUIDE_TIP15 = 508;
	public const int STR_GUIDE_TIP16 = 509;
	public const int STR_GUIDE_TIP17 = 510;
	public const int STR_GUIDE_TIP18 = 511;
	public const int STR_GUIDE_TIP19 = 512;
	public const int STR_GUIDE_TIP20 = 513;
	public const int STR_GUIDE_TIP21 = 514;
	public const int STR_GUIDE_TIP22 = 515;
	public const int STR_GUIDE_TIP23 = 516;
	public const int STR_GUIDE_TIP24 = 517;
	public const int STR_GUIDE_TIP25 = 518;
	/// <summary>
	/// These fourteen names reuse 121 to 134, the slots of RACER_10 through STR_GAME_MODE_TITLE_2.
	/// For example, STR_GAME_MODE_TEST_HINT at 134 returns the same string as
	/// STR_GAME_MODE_TITLE_2.
	/// </summary>
	public const int STR_GAME_MODE_RANK_IMG_TXT = 121;
	public const int STR_GAME_MODE_TIME_IMG_TXT = 122;
	public const int STR_GAME_MODE_IMPACT_IMG_TXT = 123;
	public const int STR_GAME_MODE_COIN_IMG_TXT = 124;
	public const int STR_GAME_MODE_SURVIVOR_IMG_TXT = 125;
	public const int STR_GAME_MODE_DRIFT_IMG_TXT = 126;
	public const int STR_GAME_MODE_RECOMMEND = 127;
	public const int STR_GAME_MODE_RANK_HINT = 128;
	public const int STR_GAME_MODE_TIME_HINT = 129;
	public const int STR_GAME_MODE_IMPACT_HINT = 130;
	public const int STR_GAME_MODE_COIN_HINT = 131;
	public const int STR_GAME_MODE_SURVIVOR_HINT = 132;
	public const int STR_GAME_MODE_DRIFT_HINT = 133;
	public const int STR_GAME_MODE_TEST_HINT = 134;
	/// <summary>
	/// The forty-nine loading tips are consecutive, so STR_TIP_n equals 366 + n: STR_TIP_1 is 367
	/// and STR_TIP_49 is 415. Any code that picks a tip by number can add to STR_TIP_1 without
	/// leaving this range for n from 1 to 49.
	/// </summary>
	public const int STR_TIP_1 = 367;
	public const int STR_TIP_2 = 368;
	public const int STR_TIP_3 = 369;
	public const int STR_TIP_4 = 370;
	public const int STR_TIP_5 = 371;
	public const int STR_TIP_6 = 372;
	public const int STR_TIP_7 = 373;
	public const int STR_TIP_8 = 374;
	public const int STR_TIP_9 = 375;
	public const int STR_TIP_10 = 376;
	public const int STR_TIP_11 = 377;
	public const int STR_TIP_12 = 378;
	public const int STR_TIP_13 = 379;
	public const int STR_TIP_14 = 380;
	public const int STR_TIP_15 = 381;
	public const int STR_TIP_16 = 382;
	public const int STR_TIP_17 = 383;
	public const int STR_TIP_18 = 384;
	public const int STR_TIP_19 = 385;
	public const int STR_TIP_20 = 386;
	public const int STR_TIP_21 = 387;
	public const int STR_TIP_22 = 388;
	public const int STR_TIP_23 = 389;
	public const int STR_TIP_24 = 390;
	public const int STR_TIP_25 = 391;
	public const int STR_TIP_26 = 392;
	public const int STR_TIP_27 = 393;
	public const int STR_TIP_28 = 394;
	public const int STR_TIP_29 = 395;
	public const int STR_TIP_30 = 396;
	public const int STR_TIP_31 = 397;
	public const int STR_TIP_32 = 398;
	public const int STR_TIP_33 = 399;
	public const int STR_TIP_34 = 400;
	public const int STR_TIP_35 = 401;
	public const int STR_TIP_36 = 402;
	public const int STR_TIP_37 = 403;
	public const int STR_TIP_38 = 404;
	public const int STR_TIP_39 = 405;
	public const int STR_TIP_40 = 406;
	public const int STR_TIP_41 = 407;
	public const int STR_TIP_42 = 408;
	public const int STR_TIP_43 = 409;
	public const int STR_TIP_44 = 410;
	public const int STR_TIP_45 = 411;
	public const int STR_TIP_46 = 412;
	public const int STR_TIP_47 = 413;
	public const int STR_TIP_48 = 414;
	public const int STR_TIP_49 = 415;
	/// <summary>
	/// The exit confirmation at 416 follows STR_TIP_49 directly. In row 1, the empty run after the
	/// tips covers positions 416 to 461.
	/// </summary>
	public const int STR_DIALOG_EXIT_GAME = 416;
	/// <summary>
	/// The ten YIFUPAINT ids are consecutive, 417 to 426, so BASEIC01 + 9 is BASEIC10. In row 0
	/// they are written as ten names on one source line.
	/// </summary>
	public const int STR_YIFUPAINT_BASEIC01 = 417;
	public const int STR_YIFUPAINT_BASEIC02 = 418;
	public const int STR_YIFUPAINT_BASEIC03 = 419;
	public const int STR_YIFUPAINT_BASEIC04 = 420;
	public const int STR_YIFUPAINT_BASEIC05 = 421;
	public const int STR_YIFUPAINT_BASEIC06 = 422;
	public const int STR_YIFUPAINT_BASEIC07 = 423;
	public const int STR_YIFUPAINT_BASEIC08 = 424;
	public const int STR_YIFUPAINT_BASEIC09 = 425;
	public const int STR_YIFUPAINT_BASEIC10 = 426;
	/// <summary>
	/// The three RACEMODEINFO ids at 427 to 429 are read as quotes. In row 0 each text begins with
	/// a colon and holds a \r\n.
	/// </summary>
	public const int STR_RACEMODEINFO_TILLE_01 = 427;
	public const int STR_RACEMODEINFO_TILLE_02 = 428;
	public const int STR_RACEMODEINFO_TILLE_03 = 429;
	/// <summary>
	/// Most MOTOR ids come in _02/_03 pairs two apart per model, for example MO02_02 at 432.
	/// MO08_04 at 446 sits inside the run, and MO01_04 at 451 comes after MO10_03. So MO01's
	/// entries are at 430, 431 and 451, not three consecutive slots.
	/// </summary>
	public const int STR_MOTOR_MO01_02 = 430;
	public const int STR_MOTOR_MO01_03 = 431;
	public const int STR_MOTOR_MO02_02 = 432;
	public const int STR_MOTOR_MO02_03 = 433;
	public const int STR_MOTOR_MO03_02 = 434;
	public const int STR_MOTOR_MO03_03 = 435;
	public const int STR_MOTOR_MO04_02 = 436;
	public const int STR_MOTOR_MO04_03 = 437;
	public const int STR_MOTOR_MO05_02 = 438;
	public const int STR_MOTOR_MO05_03 = 439;
	public const int STR_MOTOR_MO06_02 = 440;
	public const int STR_MOTOR_MO06_03 = 441;
	public const int STR_MOTOR_MO07_02 = 442;
	public const int STR_MOTOR_MO07_03 = 443;
	public const int STR_MOTOR_MO08_02 = 444;
	public const int STR_MOTOR_MO08_03 = 445;
	public const int STR_MOTOR_MO08_04 = 446;
	public const int STR_MOTOR_MO09_02 = 447;
	public const int STR_MOTOR_MO09_03 = 448;
	public const int STR_MOTOR_MO10_02 = 449;
	public const int STR_MOTOR_MO10_03 = 450;
	public const int STR_MOTOR_MO01_04 = 451;
	/// <summary>
	/// Ids 452 to 458 cover the guide mode description, the finish button, the condition label, two
	/// locked-car dialogs, a chapter dialog and the chapter-unlock purchase prompt. Row 0 entries
	/// at 455 and 457 carry {0} and {1} markers.
	/// </summary>
	public const int STR_GAME_MODE_GUIDE_DESC = 452;
	public const int STR_BTN_GO_FINISH = 453;
	public const int STR_CONDITION = 454;
	public const int STR_DIALOG_CAR_LOCKED = 455;
	public const int STR_DIALOG_CHAPTER = 456;
	public const int STR_DIALOG_CAR_LOCKED1 = 457;
	public const int STR_BUY_CHAPTER_UNLOCKED = 458;
	/// <summary>
	/// The three SING ids at 459 to 461 are consecutive. STR_SING_01 + 2 is STR_SING_03.
	/// </summary>
	public const int STR_SING_01 = 459;
	public const int STR_SING_02 = 460;
	public const int STR_SING_03 = 461;
	/// <summary>
	/// The four gift names take 462 to 465, the last positions of each row. STR_BUY_GIFT4 at 465 is
	/// the highest id in the consecutive run that starts at 0.
	/// </summary>
	public const int STR_BUY_GIFT1 = 462;
	public const int STR_BUY_GIFT2 = 463;
	public const int STR_BUY_GIFT3 = 464;
	public const int STR_BUY_GIFT4 = 465;

	/// <summary>
	/// Because this is a rectangular [,] array, C# requires both row initializers to have the same
	/// number of entries, or the code does not compile. Any string added to one row needs a
	/// matching entry at the same position in the other. Every string.Empty still takes a position
	/// and counts toward every later id. The readonly modifier fixes only the array reference; code
	/// can still overwrite data[row, id] at run time. Texts keep their \r\n and \n line breaks and
	/// bracketed markup inline, so edits must keep those characters in place.
	/// </summary>
	public static readonly string[,] data = {
		{ "Exit",
				"About",
				"Help",
				"Settings",
				"Gift box",
				"Check in",

				"about",
				"版权所有：",
				"All rights reserved to Example Studio Co., Ltd.",
				"Game Name：",
				"3D激速影子—摩托",
				"游戏类型：",
				"竞速类",
				"  Game Name: 3D crazy motorcycle",
				"Version：1.0.14",
				"Game Type: Race Game    ",
				"Customer serviceQQ：10000",
				"Developer: Example Studio Co., Ltd.",
				"support@studio.example",
				"Game Version：",
				"v1.0.1",
				"免责声明：",
				"本游戏的版权归示例工作室有限公",
				"司所有，游戏中的文字、图片等内容",
				"均为游戏版权所有者的个人态度立场.",

				"help",
				"Control：",
				"you can use the gravity or key two ways to operate the car；",
				" click on the screen on both sides of the props button can use the corresponding props;。",
				"标能够使用相应的道具。                      ",
				"Play Modes:",
				"There are 5 play modes in total;",
				"purchasing new vehicles, upgrading them or using items can help you pass the challenges more easily.",
				"Trial Run allows you to try all kinds of vehicles",
				"Tip：",
				"The gift packs are cheaper and better;",
				"Treasure Hunt offers lots of items and luxury vehicles;",
				"可使用零件将其进化为下一阶赛车。            ",

				"Control",
				"Control：",
				"驾驶视角：",
				"Music：",
				"Sound：",
				"流畅模式：",
				"按键",
				"重力",
				"平视",
				"俯视",
				"开启",
				"关闭",

				"Gift box",
				"Change Paints",
				"Performance\r\nupgrade",
				"buy",

				"性能分 [ffffff]{0}[-] / {1}",

				"当前车辆：",
				"Top Speed",
				"Acceleration",
				"Handling",
				"撞击能力",
				"低",
				"中",
				"高",
				"车手生涯赛",
				"继续",
				"（",
				"）",

				"Bimota",
				"Honda CBR",
				"DUCATI 800",
				"Point Zero",
				"Harley DC",
				"Soul Panzer",
				"ChMecha X",
				"BMW K1600",
				"Motor_09",
				"Thunder Light",
				"布加迪 威航",
				"Ghost Rider",

				"Season 1：New Driver",
				"Season 2：Violent Neighborhood Race",
				"Season 3：Citywide Ranked Competition",
				"Season 4:Provincial Tournament",
				"Season 5：National Qualification",
				"Season 6：International Friendly Match",
				"Small heap of Coin",
				"[ffcc00]Unlock requirement: Get{0} star [-] or [ffcc00] stars in the previous season, or unlock with gems[-]",

				"The Amazing Race",
				"Seize every minute and second",
				"Ultimate challenge",
				"Indiana plan",
				"Death challenge",
				"极速漂移",
				"Car test drive",
				"名车专场",
				"Reach the finishing point and enter the top {0} ",
				"Reach the finishing point before the time ({0})  runs out",
				"Within the time limit crashed car {0}",
				"Collect {0} coins within the time limit",
				"Stay till the end and enter the top 3",
				"在时限内获得漂移 {0} 分",
				"推荐车辆：",
				"限制车辆：",

				"选车",
				"上海国际赛车场",
				"香港九龙城市公路",
				"四川无名山山路",
				"环形训练赛道",
				"内蒙雪山山路",
				"新手试练赛道",
				"现代城市高架",
				"秋名山深林公路",

				"Hebe",
				"Chanel",
				"Charlotte",
				"Sadler",
				"Ileana",
				"The Cooler",
				"Mini Cars",
				"Glasses handsome boy",
				"Master Blaster",
				"Recommended Gift Pack：",
				"Tough guy jack",
				"TOCA Race Driver",

				"Class ",
				"Get {0} {1} ",
				"Destroy enemy cars",
				"Destroy enemy cars",
				"Super Magnet",
				"Enjoy the nitrogen combustion bring the \r\n continuous acceleration of pleasure",
				"Instantaneous acceleration and \r\n clear all obstacles ahead",
				"Around the absorption of Coin, a don't leak",
				"new",

				"award",
				"Acquisition conditions",
				"Reward 1",
				"Reward 2",
				"Victory conditions: top % d within reach",
				"Victory conditions: the first % d arrived",
				"{0} name",
				"{0} within reach",
				"Wrecked car in {0}",
				"Pick up take {0} Coin",
				"Keep {0} life",
				"Drift {0} points",
				"Positive driving",
				"Reverse driving",
				"{0} circle",

				"Reward rules:",
				"Refresh the record",
				"Assembly props",
				"Default of haven't unlock, can't use the car paint, whether to purchase a default?",
				"Tip",
				"ok",
				"cancel",
				"￥",
				"coin top",
				"Coin coin",
				"The vehicle package",
				"Max Lv",
				" No.{0} ",
				"The top {0} ",
				"unfinished",
				"Back ",
				"Victory condition",
				"Recommended\r\npackage",

				"Results：",
				"Victory condition：",
				"Get the rewards",
				"For the stars：",
				"Get Coin COINS：",
				"The main interface",
				"Continue",
				"You've reached the finishing point",
				"Today's Trial Run is over, please come tomorrow!",
				"{0}",
				"Failed to finish",
				"{0}",
				"Wrecked car in {0}",
				"Wrecked car in {0}",
				"Pick up take {0} Coin COINS",
				"Pick up take {0} Coin COINS",
				"Keep {0} life",
				"Keep {0} life",
				"Drift {0} points",
				"Drift {0} points",

				"车辆性能升级",
				"提升后速度上限更高",
				"提升后跑的更快",
				"提升后更容易漂移",
				"提升后更不怕撞车",
				"一键全升满级",

				"New Driver",
				"Future Star",
				"Burning Nitrogen",
				"Malicious Crash",
				"The rich",
				"Full blood pass",
				"Master of drift",
				"Vehicle Expert",
				"Star Master",
				"Vehicle Expert",
				"Complete the tutorial",
				"Get [ffcc00] {0} [-] stars in a game",
				"Drive with nitrogen for[ffcc00] {0} [-]meters in a game",
				"Smash [ffcc00] {0} [-] vehicles in a game",
				"Collect [ffcc00] {0} [-] coins in a game",
				"任意一关内保留[ffcc00] {0} [-]颗生命满血过关",
				"任意一关内获得漂移[ffcc00] {0} [-]分",
				"Pass Stage[ffcc00] {0} [-]for the first time",
				"Get [ffcc00] {0} [-]stars in total",
				"[ffcc00] {0} [-]car All performance to full level",

				"Default\r\npaint",
				"Classic\r\npaint",
				"Collect\r\npaint",

				"Do you spend the following amount of money[ffff00] {0} [-]？",
				"Do you spend the following amount of money[ffff00] {0} [-]？",
				"Do you spend the following amount of money[ffff00] {0} [-]？",
				"Do you spend the following amount of money[ffff00] {0} [-]？",
				"Coin",
				"coin",
				" {0} day",
				"×[ff0000] {1}",
				"Indiana",
				"Motor",
				"Continue",
				"Replay",
				"Options",
				"Back to Menu",

				"Small pile of coins", "Large pile of coins", "Box of coins", "Trunk of coins",
				"Small pile of gems", "Large pile of gems", "Box of gems",
				"道具包", "车辆包1", "车辆包2", "车辆包3", "车辆包4",
				" {0} ", " {0} ", " {0} ", " {0} ", " {0} ", " {0} ", " {0} ",

				"钻石可以用来解锁车辆",
				"额外多送了6个 \n相当于{0}折购买",
				"额外多送了25个 \n相当于{0}折购买",
				"额外多送了128个 \n相当于{0}折购买",
				"金币可以用来升级",
				"额外多送了2.5万个 \n相当于{0}折购买",
				"额外多送了21.5万个 \n相当于{0}折购买",
				string.Empty,
				"解锁B级车-宝马X6 \n解锁C级车-悍马HX \n",
				"解锁A级车-福特野马 \n解锁C级车-雪佛兰科迈罗 \n",
				"解锁A级车-兰博基尼盖拉多 \n解锁B级车-法拉利F458 \n",
				"解锁S级车-科尼赛克AGERA \n解锁A级车-兰博基尼毒药 \n",
				"氮气 10 个\n 冲刺 10 个\n 磁铁 10 个",
				"越野车 2 辆", "肌肉车 2 辆", "经典豪车 2 辆", "最速搭配 2 辆",
				"立即领取",
				"立即充值",

				"Collected", "Reward", "Collect", "Quests", "Daily Quests", "Plot Quest",
				"Are you sure you want to skip all the novice teaching？",
				"Gold coin",
				"coin top",
				string.Empty,
				"{0}",
				"{0}",
				"Continue game",
				"每日消耗钻石20个",
				"Tutorial",

				"Every minute counts format is [ff0000] [-], to the time trial requirements within the time limit to each [-] [ff0000] timing point, and finally reached the end [ff0000] [-].",
				"Scrambling to format [-] is [ff0000] ladders, who asked not to be lead, at least in the top three [ff0000] [-] to the finish.",
				"Killing pursuit format is [-], [ff0000] impact requirements [ff0000] crashed into a specified number of vehicles [-], and [ff0000] [-] within the time limit at the finish.",
				"Make the best format is [-], [ff0000] survival requirement to avoid reverse driving the vehicle, [ff0000] at least retain a life value [-] and [-] [ff0000] at the finish.",
				"Millions of Coin format is [ff0000] [-], Coin COINS for [ff0000] pick up take a specified number of Coin COINS [-], and [ff0000] [-] within the time limit at the finish.",
				"Fast tracking format [-] is [ff0000] drift, drift requirements from side to side vehicles, [ff0000] get specified drift score [-] and [ff0000] [-] within the time limit at the finish.",

				"[ffffff]The car will [-][ff0000]automatically speed up[-][ffffff]， you only need to control the direction of the vehicle.[-]",
				"[ffffff]Click on the bottom [-][ff0000]left arrow keys、the right direction keys[-][ffffff]，you can control the direction of the vehicle.[-]",
				"[ffffff]Another kind of[-][ff0000]gravity induction[-][ffffff]driving mode， you can click on the top of the[-][ff0000] driving switch key[-][ffffff]。[-]",
				"Click on the above [-] [ff0000] perspective switch key, can be replaced vehicle perspective.",
				"[ffffff]Click on the[-][ff0000] nitrogen props key[-][ffffff]，you can instantly accelerate the speed of the vehicle。[-]",
				"[ffffff]Click on the[-][ff0000]magnet props button[-][ffffff]，you can collect Coin coins along the way。[-]",
				"[ffffff]Click on the[-][ff0001]sprint props key[-][ffffff]，Can run faster, knocked all obstacles on the road。[-]",
				"Click on [-] [ff0000] level 1-1, officially the first step on the conquest of 60 single level.",
				"Click on the [ff0000] to [-] button, your car into the interface.",
				"Heavy vehicles according to the performance value distribution, divided into [ff0000] control type, speed type, collision type [-].",
				"[ff0000]操控型[-]的车更容易[ff0000]漂移[-]；\n[ff0000]速度型[-]的车跑的[ff0000]更快[-]；\n[ff0000]撞击型[-]的车能[ff0000]撞击[-]障碍车辆。",
				"点击[ff0000]升级[-]按钮，进入本车的升级界面。",
				"点击[ff0000]加速度[-]升级按键，为车辆升一次级。",
				"在比赛前，建议多配备一些道具，以备比赛中的不时之需。",
				"助理在比赛中也能起到很大辅助作用，点击[ff0000]助理[-]按钮，进入助理的升级界面。",
				"助理的每次升级都能[ff0000]加强道具效果[-]，点击[ff0000]升级[-]按钮，将助理升到下一等级。",

				"Click on the screen to continue",
				"Click on the left and right keys to control the vehicle direction",
				"Click on the above driving switch key",
				"Tilt device control vehicle direction tilt device control vehicle direction",
				"Click on the above perspective switch button",
				"Tap the nitrogen item",
				"Tap the magnet",
				"Spend[ffcc00] {0} [-]coins in total",
				"CTap the acceleration item",
				"Click on the upgrade",
				"Click on the upgrade one acceleration",
				"Click on the assistant",
				"有钱任性",

				"Floating Money", "Racing Master", "日行一善", "Daily test drive", "Star Master",
				"每日消耗[ffcc00] {0} [-]枚钻石",
				"Spend [ffcc00] {0} [-] coins everyday",
				"Complete the[ffcc00] {0} [-]game today",
				"每日通过任一关卡",
				"Finish Daily Drive",
				"Earn [ffcc00] {0} [-]stars everyday",

				"1st Recharge",
				"Earn Coins",
				"Driving Distance",
				"Coin Spender",
				"coin tycoon",
				"Complete the top-up for the first time",
				"Earn [ffcc00] {0} [-] coins in total",
				"Drive with nitrogen for[ffcc00] {0} [-]kilometers in total",
				"Spend [ffcc00] {0} [-] gems in total",

				"Season 7：International Qualification",
				"Season 8：International Tournament",
				"Season 9：World Championship",

				"Egypt Desert",
				"Hong Kong Dusk",
				"Tyumen Tunnel",
				"Korean Mountain Road",
				"Japanese Harbor",
				"Iceland Snowfield",
				"American Highway",
				"Night Scene of Shanghai",

				"The test drive opportunities you \n today has been finished!Try[ffff00]Single stage mode[-]The more exciting racing game.",
				"Trial Run",
				"Nickname",
				"Portrait",
				"Your coin quantity is insufficient, whether to go to the store to buy？",
				"Your Coin coin amount is still poor[ffff00] {0} [-] ，whether to buy [ffff00] {1} [-]？",
				"您的钻石已经足够，是否继续购买[ffff00] {0} [-]？",
				"Your Coin is enough, whether to continue to buy [ffff00] {0} [-]？",
				"您使用的版本已过期，请下载官方的最新正式版。\nwww.studio.example",
				"[ffffff]Click on the[-][ff0001]attack props keys[-][ffffff]，you can attack the target in front of.[-]",
				"Tap the Attack item props",
				"[ffffff]Click on the[-][ff0001] missile props keys[-][ffffff]，you can blow up the front of the target。[-]",
				"Tap the missile props",
				"[ffffff]When the vehicle is running[-][ff0001]Pick up the nitrogen[-][ffffff]，Can collect the nitrogen。[-]",
				"Click on the screen to continue",
				"[ffffff]车在行驶时[-][ff0001]前方有AI车辆[-][ffffff]，可以攻击。[-]",
				"Click on the screen to continue",
				"[ffffff]车在行驶时[-][ff0001]前方有来往车辆[-][ffffff]，可以导弹击毁。[-]",
				"Click on the screen to continue",

				"The blue bottles contain nitrogen, collect them to store nitrogen power",
				"The acceleration stripes on the road can prolong the duration of acceleration items",
				"Complete the quests to get item, coin and gem rewards",
				"Nitrogen - Remarkably accelerate the vehicle once released",
				"Magnet - Use it to automatically absorb coins nearby",
				"Invincible - Accelerate the vehicle, making it invincible and smash everything in its way,",
				"Axe - Use it to attack vehicles on your sides to avoid any impact,",
				"Items are bought before the game, in case you need them later,",
				"The more coins you collect, the more rewards you will get after the game,",
				"coins can be used to buy Premium vehicles, equipment, and extra items,",
				"Coins are used to upgrade vehicles and buy items,",
				"Once a nitrogen cylinder is collected, it will respawn after 3 seconds,",
				"Once the coins are collected, they will respawn after 1 loop,",
				"Other contestants will also collect the nitrogen on the road,",
				"Dash Forward - Use more nitrogen items to finish more easily,",
				"Every Second Count - Use the Invincible item to finish more easily,",
				"Treasure Plan - Use the magnet to finish more easily,",
				"Death Challenge - Use the missile to finish more easily,",
				"Extreme Challenge - Use the missile to finish more easily,",
				"Upgrade Acceleration to improve the effects of nitrogen items,",
				"Vehicles are divided into 5 classes: S, A, B, C, D (high to low),",
				"Parameters of a vehicle include Top Speed, Acceleration and Handling,",
				"Upgrade Handling to make the vehicle drift more easily,",
				"Upgrade Acceleration to give the vehicle a faster headstart,",
				"Upgrade Top Speed to increase the vehicle's full speed capacity,",
				"Auto Upgrade only costs gems, it's easier and faster,",
				"Match props to deal with different mode of competition, is the key to win,",
				"The key to victory is to use different items for different games,,",
				"Dash Forward - Reach the finishing point ASAP and enter the top 3,,",
				"Every Second Count - Reach the finishing point within the time limit,",
				"Treasure Plan - Collect the required number of coins within the time limit",
				"Death Challenge - Stay till the end and enter the top 3,",
				"Extreme Challenge - Attack the required number of vehicles within the time limit,",
				"Dash Forward and Every Second Count rely more on the vehicle's Top Speed,",
				"Log in every day to collect rewards,",
				"Consecutive login rewards are getting better day after day. Rewards on Day 7 are the best,",
				"Complete the daily quests to get great rewards,",
				"The VIP system is coming soon, please stay tuned,",
				"Extreme Challenge and Treasure Plan rely more on the vehicle's Handling,",
				"Switch to arrow key control if gravity sense is not comfortable for you,",
				"Too much drifting will affect your speed,",
				"Sometimes it's difficult to attack enemies if the motorcycle is running too fast,",
				"Crashing into the vehicles coming right at you will cost you a lot damage, ",
				"When buying a new vehicle, always check the vehicle packages first, they are cheaper, ",
				"The more gems you purchase in one order, the more benefits you get,",
				"Every vehicle has its own beautiful car paints",
				"If you have any suggestions, welcome to join our official QQ group:：10000",
				"Your good rating for us in the App store will be a great encouragement",
				"If you like us, please feel free to share us with your friends",
				"There are many challenges waiting for you, are you sure to quit now？",

				"Shining", "Shark", "Human skeletonk", "For God", "Night gentleman", "Marine Corps", "Galaxy team", "Spider-Man", "death", "Iron Man",
				"：Can't afford to pick up all the Coin COINS,\r\n keep the magnet to help you！",
				"：Sometimes the difference between first \r\n and second place, is a missile bombardment！",
				"：fast to use strong nitrogen to make the picture up~!",
				"Human\r\nskeleton", "Poisonous\r\nspider", "Collection", "Beast", "Dragon\r\nSpirit", "Collection", "Collection", "The\r\nFury", "Patriot", "Red Cloud", "Crazy\r\nLion", "Crimson\r\nSea", "Collection", "screen",
				"Scorpion", "Jihad", "Purple\r\nglow", "green\r\ndragon", "red\r\nlotus", "Soul\r\nEater", "Hao Jin", "Langya",
				"Do you want to get the world champion title？\r\n Don't worry, let me know how to operate it first!",
				"complete",
				"You then replace with some naughty words",
				"Do you spend the[ffff00] {0} [-] Coin coins buy[ffff00] {1} [-]？",
				"The number of stars is not enough if you use (each season unlock coin) unlock",
				"Whether the cost[ffff00] {0} [-] coin buy[ffff00] {1} [-]？",
				"Whether the cost {0} coin unlock levels",
				"Missile",
				"Magnet",
				"Invincible",
				"Item Gift Pack",
				"Wealth Gift Pack",
				"Ghost Rider spree",
				"The end of battle spree"
		},

		{ "Exit",
				"About",
				"Help",
				"SteUp",
				"Notice",
				"SignIn",

				"About",
				string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
				"10000",
				string.Empty,
				"00000000000",
				string.Empty,
				"support@studio.example",
				string.Empty,
				"v1.1.0",
				string.Empty, string.Empty, string.Empty, string.Empty,

				"Help",
				string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
				string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,

				"SETTING",
				"Control Way:",
				"Drive View:",
				"MUSIC:",
				"SOUND:",
				"FLUENT:",
				"KEY",
				"GRAVITY",
				"STD",
				"OVER",
				"ON",
				"OFF",

				"Buy CarPack",
				"Paint",
				"Upgrade",
				"Buy",

				"Performance [ffffff]{0}[-] / {1}",

				"Current:",
				"Speed",
				"Acc",
				"Control",
				"Crash",
				"LOW",
				"MEDIUM",
				"HIGH",
				"The driver career",
				"Continue",
				"(",
				"）",

				"Jeep",
				"Toyota",
				"CAMARO",
				"BMW",
				"Porsche",
				"Ferrair",
				"Lamborghini",
				"Hummer",
				"Ford",
				"Benz",
				"Bugatti",
				"Agera",

				"CHAPTER ONE",
				"CHAPTER TWO",
				"CHAPTER THREE",
				"CHAPTER FOUR",
				"CHAPTER FIVE",
				"CHAPTER TEST",
				"Coidition",
				"pass or buy",

				"Rank",
				"Time",
				"Impact",
				"Coin",
				"Survivor",
				"Drift",
				"Test",
				"Special",
				"Rank Limit",
				"Time Limit",
				"Kill all other cars",
				"Coin Limit",
				"Be alive before arrived",
				"Drift Time Limit",
				"Car Recommend: ",
				"Car Limit: ",

				"Select Car",
				"Shang Hai",
				"Hong Kong",
				"Szechwan",
				"Round Train",
				"Snow Mountain",
				"Simple Track",
				"City",
				"QiuMin",

				"Hebe",
				"Ive",
				"James",
				"Steve",
				"Kenny",
				"Zhi",
				"Hai",
				"HanHan",
				"Shu Ma He",
				"Bulaien",
				"Tang",
				"Unknown",

				"*",
				"Get {0} {1}",
				"N2O",
				"Dash",
				"Magnet",
				"it can increase your speed",
				"speedup and clean all roadblock",
				"attract the around coins",
				"new",

				"Result",
				"Condition",
				"Award01",
				"Award02",
				string.Empty,
				string.Empty,
				"The {0}",
				"Less than {0}",
				"Kill {0} Car",
				"{0} Coins",
				"{0} HP Remain",
				"Drift {0} meter",
				"Forward",
				"Backward",
				"{0}Lap",

				"Award Detail",
				"Break Record",
				"EQUIP",
				"buy the car first?",
				"TIP",
				"Confirm",
				"Cancel",
				"$",
				"coin",
				"Exchange",
				"CarPack",
				"MAX",
				"The {0}",
				"At Least {0}",
				"Unfinished",
				"Win Way",
				"Retry",
				"Recommended\r\nPackage",

				"Result:",
				"Condition:",
				"Get Award",
				"Medals:",
				"Coins:",
				"Main",
				"Continue",
				"Arrived",
				"test chance used",
				"{0}",
				"Not arrive",
				"Less Than {0}",
				"Kill {0} Car",
				"Kill {0} Car in the limit time",
				"Pick up {0} Coins",
				"Pick up {0} Coins in the limit time",
				"Remain {0} HP",
				"Keep Alive Before Arrived",
				"Drift {0} meter",
				"Drift {0} meter in the limit time",

				"Car Upgrade",
				"run faster",
				"start faster",
				"turn around esier",
				"stronger",
				"Up Max Once",

				"GUIDE",
				"THREE",
				"N2O",
				"IMPACT",
				"COIN",
				"LIFE",
				"DRIFT",
				"PASS",
				"MEDAL",
				"UPGRADE",
				"complete the guide",
				"get {0} medals",
				"n20 {0} miles",
				"Destroy  {0} sedans",
				"get {0} coins",
				"be lived",
				"drift {0} miles",
				"first pass {0}",
				"get {0} medals total",
				"any car upgrade max",

				"BASEIC",
				"CLASSIC",
				"PRECIOUS",

				"confirm to pay {0} dollars to buy?",
				"confirm to pay {0} dollars to buy?",
				"confirm to pay {0} dollars to buy?",
				"confirm to pay {0} dollars to buy?",
				"Coin",
				"coin",
				"The {0} day",
				"{0} *{1}",
				"Gift",
				"motor",
				"Continue",
				"Restart",
				"Setting",
				"Quit",

				"Few", "Little", "Middle", "Big",
				"Little", "Middle", "Big",
				"Item Pack", "CarPack01", "CarPack02", "CarPack03", "CarPack04",
				"coin {0}", "coin {0}", "coin {0}", "coin {0}", "Coin {0}", "Coin {0}", "Coin {0}",

				"coin can be used to unlock car",
				"extra 6 \n Equals to discount {0}",
				"extra 25 \n Equals to discount {0}",
				"extra 128 \n Equals to discount {0}",
				"Coin can be used to upgrade",
				"extra 2.5w \n Equals to discount {0}",
				"extra 21.5w \n Equals to discount {0}",
				string.Empty,
				"Unlock level B - WRANGLER\nUnlock level C - CAMARO\n[ffcc00]（save 5 dollars）[-]",
				"Unlock level A - MUSTANG\nUnlock level C - EVO\n[ffcc00]（save 5 dollars）[-]",
				"Unlock level A - LP570\nUnlock level B - F458\n[ffcc00]（save 5 dollars）[-]",
				"Unlock level S - AGERA\nUnlock level A - X6\n[ffcc00]（save 15 dollars）[-]",
				"N2O 10\n Dash 10\n coin 10",
				"CarPack01", "CarPack02", "CarPack03", "CarPack04",
				"Get Now",
				"Charge",

				"got", "Reward", "Get", "Task", "Daily Task", "Story Task",
				"Confirm to skip?",
				"BuyCoin",
				"Buycoin",
				string.Empty,
				"{0}",
				"{0}",
				"Continue",
				"any car upgrade max",
				"new Guide",

				"teach01", "teach02", "teach03", "teach04", "teach05", "teach06",
				"teach07", "teach08", "teach09", "teach10", "teach11", "teach12",
				"teach13", "teach14", "teach15", "teach16", "teach17", "teach18",
				"teach19", "teach20", "teach21", "teach22",

				"click to continue",
				"click to control the car",
				"click to switch operate",
				"shake to control the car",
				"click to switch view",
				"click the n2o",
				"click the magnet",
				"click the dash",
				"click to upgrade",
				"click to upgrade acc",
				"click the assistant",

				string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
				string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
				string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
				string.Empty, string.Empty, string.Empty,

				"You have no chance to test drive,plase come tommorw~",
				"Upgrade",
				" ",
				" ",

				string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
				string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,

				"Tip01", "Tip02", "Tip03", "Tip04", "Tip05", "Tip06", "Tip07", "Tip08", "Tip09", "Tip10",
				"Tip11", "Tip12", "Tip13", "Tip14", "Tip15", "Tip16", "Tip17", "Tip18", "Tip19", "Tip20",
				"Tip21", "Tip22", "Tip23", "Tip24", "Tip25", "Tip26", "Tip27", "Tip28", "Tip29", "Tip30",
				"Tip31", "Tip32", "Tip33", "Tip34", "Tip35", "Tip36", "Tip37", "Tip38", "Tip39", "Tip40",
				"Tip41", "Tip42", "Tip43", "Tip44", "Tip45", "Tip46", "Tip47", "Tip48", "Tip49",

				string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
				string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
				string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
				string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
				string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,

				"富裕大礼包",
				"雷霆礼包",
				"末世礼包",
				"灵魂礼包"
		}
	};
}
