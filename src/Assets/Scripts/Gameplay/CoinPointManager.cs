/*
 * Collects every CoinPointItem under this object in Awake and passes each one this manager; Reset
 * later shows them all again, and SetMaterialColor recolors the shared material.
 */
using UnityEngine;

public class CoinPointManager : MonoBehaviour {

    public GameObject coinPrefab;
    public Material sharedMaterial;
    public int totalCoins = 0;
    CoinPointItem[] coinPoints;

    void Awake() {
        coinPoints = gameObject.GetComponentsInChildren<CoinPointItem>();
		for(int i=0; i< coinPoints.Length; ++i)
		{
			coinPoints[i].Setup(this);
		}
    }

    public void Reset() {
        for(int i=0; i< coinPoints.Length; ++i)
		{
			coinPoints[i].Show(true);
		}
    }

    public void SetMaterialColor(Color c) {
		if(sharedMaterial!=null)
        	sharedMaterial.color = c;
    }
}
