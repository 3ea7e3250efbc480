using UnityEngine;

/// <summary>
/// Keeps this GameObject alive across scene loads, so whatever audio it carries is not destroyed
/// when a new scene opens.
/// </summary>
public class AlwayAudio : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
        DontDestroyOnLoad(gameObject);
	}	
}
