/*
 * Bootstraps a race scene. On Awake, it instantiates the sound, camera and race manager from its
 * prefab fields and passes itself and the sound controller to RaceManager.Setup. It then switches
 * scene objects on or off from RaceManager.levelConfig, which must already be set by StartLevel.
 * The race manager later calls NewLap, Reset and the colour helpers on it; containers removed in
 * Awake are set to null so those calls skip them.
 */
using UnityEngine;

public class RaceResource : MonoBehaviour
{
	private static string[] backgroundMusics = { "Sounds/race_music1_bgm", "Sounds/race_music2_bgm", "Sounds/race_music3_bgm", "Sounds/race_music4_bgm", "Sounds/race_music5_bgm" };

    public Transform waypointContainer;
    public Transform waypointContainerReverse;
	public CoinPointManager coinPointContainer;
    public CoinPointManager coinPointContainer2;
	public GameObject lapPlane;
	public GameObject lapPlaneReverse;
	
	public PropPointManager propPointContainer;//存放道具
    public PropPointManager dash_sdd;//整个道具箱
    public PropPointManager dash_sddr;//整个道具箱
	
	public TrafficManager traffic;//存放交通车的位置
	
	public float spaceWidth = 160f;
	public Texture mapTexture;
	
	public float topOffset=733;
	public float leftOffset=790;
	public float rightOffset=367;
	
	public float cameraFarClipping = 200;
	
	public GameObject raceManager;
	public GameObject raceCamera;
	public GameObject raceSound;
    public GameObject barricadeManager;
    private AudioClip music;
    private Rigidbody[] sdds;
	
	void Awake()
	{
		SettingController.isRacing = true;
		GameObject go = GameObject.Instantiate(raceSound, this.transform.position, this.transform.rotation) as GameObject;
		SoundController sc;
		sc = go.GetComponent<SoundController>();
        // Random.Range with integers excludes the upper bound, so the index is 0 to 4.
        int musicIndex = Random.Range(0, backgroundMusics.Length);
        music = Resources.Load(backgroundMusics[musicIndex], typeof(AudioClip)) as AudioClip;


        GameObject camObj;

		camObj = GameObject.Instantiate(raceCamera, this.transform.position, this.transform.rotation) as GameObject;

		AudioListener listenr = camObj.GetComponent<AudioListener>();
		listenr.enabled = true;
		
		go = GameObject.Instantiate(raceManager, this.transform.position, this.transform.rotation) as GameObject;
		RaceManager rm = go.GetComponent<RaceManager>();
		// Without a SoundController on the sound prefab, RaceManager.Setup is never called.
		if(sc != null) {
			rm.Setup(this, sc);
		} else {
            print("nosound!!!!");
		}
		if (RaceManager.levelConfig.propId == PropItemInfoData.PROP_NONE) {
			propPointContainer.gameObject.SetActive(false);
		}

        if (dash_sdd != null&&dash_sddr!=null)
        {
            // Only the dash container for the level's direction stays active, and its rigidbodies
            // are kept for SetDashKinemic.
            if (RaceManager.levelConfig.direction == RaceConst.RoadDirection.Positive)
            {
                dash_sdd.gameObject.SetActive(true);
                dash_sddr.gameObject.SetActive(false);
                sdds = dash_sdd.GetComponentsInChildren<Rigidbody>();
                
            }
            else
            {
                dash_sddr.gameObject.SetActive(true);
                dash_sdd.gameObject.SetActive(false);
                sdds = dash_sddr.GetComponentsInChildren<Rigidbody>();

            }
        
        }

        // COIN_MUCH keeps only coinPointContainer2 and COIN_FEW keeps only coinPointContainer; any
        // other coinId destroys both. Each destroyed container is set to null.
        if (RaceManager.levelConfig.coinId != (int)LevelInfo.CoinQuantityEnum.COIN_MUCH) {
			if (coinPointContainer2 != null) {
				GameObject.DestroyImmediate(coinPointContainer2.gameObject);
                coinPointContainer2 = null;
			}
        }else if(coinPointContainer2!=null){
            coinPointContainer2.gameObject.SetActive(true);
        }
		if (RaceManager.levelConfig.coinId != (int)LevelInfo.CoinQuantityEnum.COIN_FEW) {
			
			GameObject.DestroyImmediate(coinPointContainer.gameObject);
			coinPointContainer=null;
		} else {
			coinPointContainer.gameObject.SetActive(true);
		}
        // Barricades are shown only in rank and survivor modes.
        if (RaceManager.levelConfig.mode == ModeInfoData.MODE_RANK || RaceManager.levelConfig.mode == ModeInfoData.MODE_SURVIVOR)
        {
            barricadeManager.SetActive(true);
        }
        else {
            barricadeManager.SetActive(false);
        }
    }

    /// <summary>
    /// Makes every rigidbody found in the active dash container kinematic.
    /// </summary>
    public void SetDashKinemic(PropPointManager sdd)
    {
        foreach (Rigidbody rigid in sdds) { 
            rigid.isKinematic = true;
        }
    }

	/// <summary>
	/// Refills the remaining coin containers at the start of each lap.
	/// </summary>
	public void NewLap()
	{
		if(coinPointContainer) {
			coinPointContainer.Reset();
		}
        if (coinPointContainer2) {
            coinPointContainer2.Reset();
        }
	}
	
	/// <summary>
	/// Used by RaceManager.RestartGame to refill props and coins and to return the coin colour to
	/// white.
	/// </summary>
	public void Reset() {
		if(propPointContainer) {
			propPointContainer.Reset();
		}
		if(coinPointContainer) {
			coinPointContainer.Reset();
		}
        if (coinPointContainer2) {
            coinPointContainer2.Reset();
        }
		ChangeCoinpointColor(Color.white);
	}
	
	public void ChangeCoinpointColor(Color c) {
		if(coinPointContainer!=null) {
			coinPointContainer.SetMaterialColor(c);
		}
        if (coinPointContainer2 != null) {
            coinPointContainer2.SetMaterialColor(c);
        }
	}
	
	void OnDestroy() {
		ChangeCoinpointColor(Color.white);
	}

	public AudioClip BackgroundMusic {
		get { return music; }
	}
	
	public void ShowPropManager(bool show) {
		propPointContainer.gameObject.SetActive(show);
	}
}
