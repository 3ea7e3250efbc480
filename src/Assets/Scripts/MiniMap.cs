/*
 * Draws a rotating minimap centred on the player's racer. Setup must run before Update. It puts
 * the race's map texture on the first child's material, sizes the visible texture window, and
 * works out a world-to-pixel scale and origin. It also creates one marker per racer slot except
 * the hero's. Each frame Update turns the map by the racer's change in yaw and scrolls the texture
 * offset so the player stays centred. It then places each marker by its offset from the player,
 * hiding markers that fall outside a radius.
 */
using UnityEngine;

public class MiniMap : MonoBehaviour {

	const float AIPOSITION_LOCALSCALE = 0.1f;
    const float aiRadius = 25f;
	public GameObject aiObject;
	Texture mapTexture;
	Transform mapTransform;
	float spaceWidth;
	float orgX;
	float orgY;
	float scaleFactor;
	Vector2 scale;
    Vector2 offset;
    Material material;
	RaceManager raceMgr;
	Vector3 preAngels;


	Transform[] aiTransforms;
    float aiScale;

    

    public void Setup(RaceResource res, RaceManager rm){
        raceMgr = rm;
		spaceWidth = res.spaceWidth;
		mapTexture = res.mapTexture;
        if (mapTransform == null)
        {
            // The map renderer is taken from child index 0, so the marker prefab and any other
            // children must come after it.
            mapTransform = transform.GetChild(0); //first child must be map
        }
		material = mapTransform.renderer.sharedMaterial;
		if (mapTexture){
			material.mainTexture = mapTexture;
			// The material shows only a spaceWidth-sized window of the texture. For example,
			// spaceWidth 256 on a 1024-wide texture gives a scale of 0.25.
			scale = new Vector2(spaceWidth/mapTexture.width, spaceWidth/mapTexture.height);
            material.mainTextureScale = scale;
			// The texture width left after the window is spread over the world extent
			// leftOffset+rightOffset, giving pixels per world unit.
			scaleFactor = (mapTexture.width-spaceWidth)/(res.leftOffset+res.rightOffset);
            orgX = spaceWidth / 2 + res.leftOffset * scaleFactor;
            orgY = spaceWidth / 2 + res.topOffset * scaleFactor ;
		}
        //ai
        int ai_count = RaceManager.GetPlayerCount();
		aiTransforms = new Transform[ai_count];
		for(int i=0; i<ai_count; i++){
            // The hero's slot in aiTransforms stays null, so every loop over it must skip
            // heroPosition too.
            if (i == RaceManager.heroPosition)
                continue;
            GameObject go = Instantiate(aiObject) as GameObject;
			go.transform.parent = mapTransform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localEulerAngles = Vector3.zero;
			go.transform.localScale = new Vector3(0.15f,0.15f,0.15f);
			aiTransforms[i] = go.transform;
		}
        // Turns a world-space difference into a marker local position under the map.
        aiScale = scaleFactor / (spaceWidth * AIPOSITION_LOCALSCALE);
	}


	void OnDestroy(){
		mapTransform.renderer.sharedMaterial.mainTexture = null;
		mapTexture = null;
	}

	/// <summary>
	/// Logs both the pixel position and the texture offset for a point, using the same formula
	/// Update uses for the player.
	/// </summary>
	void TranslatePosition(Vector2 pos){
		float x = orgX+pos.x*scaleFactor;
		float y = orgY-pos.y*scaleFactor;
		Debug.Log("translate pos:"+pos+"=>"+x+","+y);

        x = (orgX + pos.x * scaleFactor - spaceWidth / 2) / mapTexture.width;
        y = 1 - (orgY - pos.y * scaleFactor + spaceWidth / 2) / mapTexture.height;
        Debug.Log("translate pos2:" + pos + "=>" + x + "," + y);

	}

	void Update(){
		Vector3 rot = raceMgr.racer.transform.eulerAngles;
		// Rotates the map by the yaw change since the previous frame, so the map turns against the
		// racer. preAngels starts at zero.
		mapTransform.Rotate(0, preAngels.y-rot.y, 0);
		preAngels = rot;

        Vector3 pos = raceMgr.racer.transform.position; 
		if (mapTexture){
			offset.x = (orgX + pos.x * scaleFactor - spaceWidth / 2) / mapTexture.width;
			// World z drives the map's vertical axis. Pixel y grows downward (orgY minus z), while
			// texture v grows upward, hence 1 minus.
			offset.y = 1 - (orgY - pos.z * scaleFactor + spaceWidth / 2) / mapTexture.height;
			material.mainTextureOffset = offset;
		}

		if(raceMgr.Status != RaceStatus.Stoped){
            int playerCount = raceMgr.PlayerCount;
            for (int i = 0; i < playerCount; i++)
            {
                if (i == RaceManager.heroPosition)
					continue;
                Vector3 ai_pos = raceMgr.motors[i].transform.position;
				ai_pos.x = (pos.x-ai_pos.x)*aiScale;
				ai_pos.z = (pos.z-ai_pos.z)*aiScale;
				ai_pos.y = AIPOSITION_LOCALSCALE;
                // The marker's y of 0.1 adds only 0.01 to the squared length, so markers show
                // while their horizontal local distance is under about 5.
                if (ai_pos.sqrMagnitude < aiRadius){
					aiTransforms[i].gameObject.SetActive(true);
			 		aiTransforms[i].localPosition = ai_pos;
				}else{
					aiTransforms[i].gameObject.SetActive(false);
				}
		    }
		}
        else
        {
            // Once the race is stopped, every marker is forced visible and no longer repositioned.
            int ai_count = RaceManager.GetPlayerCount();
            for (int i = 0; i < ai_count; i++)
            {
                if (i == RaceManager.heroPosition)
                    continue;
                aiTransforms[i].gameObject.SetActive(true);
            }
        }
    
	}

}
