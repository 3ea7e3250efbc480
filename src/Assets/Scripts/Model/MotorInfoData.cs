/*
 * Holds the fixed motorcycle table: ten motorcycles in five groups of two, from class D up to S,
 * each row giving the columns named in the header. Height aliases MotorAnimation.MotorHeight to
 * keep the rows short. Reading down the table, no performance value ever falls from one row to the
 * next. Only the first motorcycle starts unlocked and has no buy id; the other nine are locked
 * with buy ids 10 to 18.
 */
using Height = MotorAnimation.MotorHeight;

public class MotorInfoData {
	/// <summary>
	/// Each id equals the motorcycle's position when the table is read row by row, so MOTOR_4 (3)
	/// is the second C-class machine.
	/// </summary>
	public const int MOTOR_1 = 0;
	public const int MOTOR_2 = 1;
	public const int MOTOR_3 = 2;
	public const int MOTOR_4 = 3;
	public const int MOTOR_5 = 4;
	public const int MOTOR_6 = 5;
	public const int MOTOR_7 = 6;
	public const int MOTOR_8 = 7;
	public const int MOTOR_9 = 8;
	public const int MOTOR_10 = 9;
	/// <summary>
	/// One past the highest id, which is also the number of motorcycles.
	/// </summary>
	public const int _ID_MAX = 10;

	// 按级别分组: D C B A S
	public static readonly MotorInfo[][] datas = new MotorInfo[][] {
		//id		class	name	alias	logo				type	typeImg				maxSpeed	torque	control	shiftTorque	maxTurn	steer	height			locked	buyId
		new MotorInfo[] {
			new MotorInfo(MOTOR_1,	"D",	67,		"MO01",	"Motor_Logo_01",	"CTR",	"Motor_Type_CTR",	120f,		20f,	60f,	140f,		100f,	30f,	Height.low,		false,	null),
			new MotorInfo(MOTOR_2,	"D",	68,		"MO02",	"Motor_Logo_02",	"SPD",	"Motor_Type_SPD",	126f,		21f,	61f,	145f,		105f,	30f,	Height.low,		true,	10),
		},
		new MotorInfo[] {
			new MotorInfo(MOTOR_3,	"C",	69,		"MO03",	"Motor_Logo_03",	"SPD",	"Motor_Type_SPD",	134f,		22f,	63f,	150f,		115f,	32f,	Height.low,		true,	11),
			new MotorInfo(MOTOR_4,	"C",	70,		"MO04",	"Motor_Logo_04",	"IMP",	"Motor_Type_IMP",	140f,		22.5f,	64f,	155f,		120f,	32f,	Height.high,	true,	12),
		},
		new MotorInfo[] {
			new MotorInfo(MOTOR_5,	"B",	71,		"MO05",	"Motor_Logo_05",	"IMP",	"Motor_Type_IMP",	148f,		23.5f,	66f,	160f,		130f,	34f,	Height.high,	true,	13),
			new MotorInfo(MOTOR_6,	"B",	72,		"MO06",	"Motor_Logo_06",	"SPD",	"Motor_Type_SPD",	155f,		24f,	67f,	165f,		140f,	34f,	Height.low,		true,	14),
		},
		new MotorInfo[] {
			new MotorInfo(MOTOR_7,	"A",	73,		"MO07",	"Motor_Logo_07",	"CTR",	"Motor_Type_CTR",	164f,		25f,	69f,	175f,		155f,	36f,	Height.low,		true,	15),
			new MotorInfo(MOTOR_8,	"A",	74,		"MO08",	"Motor_Logo_08",	"IMP",	"Motor_Type_IMP",	172f,		25.5f,	70f,	180f,		165f,	36f,	Height.high,	true,	16),
		},
		new MotorInfo[] {
			new MotorInfo(MOTOR_9,	"S",	76,		"MO09",	"Motor_Logo_09",	"SPD",	"Motor_Type_SPD",	182f,		26.5f,	72f,	190f,		185f,	38f,	Height.low,		true,	17),
			new MotorInfo(MOTOR_10,	"S",	78,		"MO10",	"Motor_Logo_10",	"CTR",	"Motor_Type_CTR",	195f,		28f,	74f,	200f,		200f,	40f,	Height.high,	true,	18),
		},
	};
}
