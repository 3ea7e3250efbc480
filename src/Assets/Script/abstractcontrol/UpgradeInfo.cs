/// <summary>
/// Holds one upgrade step of a car: its car id, a level, the max-speed, acceleration and control
/// amounts for the step, and two buy ids, each exposed through a plain getter and setter.
/// </summary>
public class UpgradeInfo
{
	private int carId;
	private int levelNormal;
	private float step2MaxSpeed;
	private float step2Accele;
	private float step2Control;
	private int buyIdNormal;
	private int buyIdCrash;

	public UpgradeInfo(int carId, int levelNormal, float step2MaxSpeed, float step2Accele, float step2Control, int buyIdNormal, int? buyIdCrash) {
		this.carId = carId;
		this.levelNormal = levelNormal;
		this.step2MaxSpeed = step2MaxSpeed;
		this.step2Accele = step2Accele;
		this.step2Control = step2Control;
		this.buyIdNormal = buyIdNormal;
		// A null crash buy id is stored as -1, so BuyIdCrash always returns a plain int and -1
		// marks the rows built without a crash id.
		this.buyIdCrash = buyIdCrash!=null? buyIdCrash.Value : -1; 
	}

	public int CarId {
		get {
			return this.carId;
		}
		set {
			carId = value;
		}
	}
	public int LevelNormal {
		get {
			return this.levelNormal;
		}
		set {
			levelNormal = value;
		}
	}

	public float Step2MaxSpeed {
		get {
			return this.step2MaxSpeed;
		}
		set {
			step2MaxSpeed = value;
		}
	}

	public float Step2Accele {
		get {
			return this.step2Accele;
		}
		set {
			step2Accele = value;
		}
	}

	public float Step2Control {
		get {
			return this.step2Control;
		}
		set {
			step2Control = value;
		}
	}

	public int BuyIdNormal {
		get {
			return this.buyIdNormal;
		}
		set {
			buyIdNormal = value;
		}
	}

	public int BuyIdCrash {
		get {
			return this.buyIdCrash;
		}
		set {
			buyIdCrash = value;
		}
	}
}
