/*
 * Forwards ShowViewAfterResult to the ResultController on the object tagged UIRoot, which is
 * looked up once in Start.
 */
using UnityEngine;

public class ResultAnimationNotify : MonoBehaviour {
	private GameObject uiRoot;
	void Start () {
        uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
    }

    public void ShowViewAfterResult()
    {
        uiRoot.GetComponent<ResultController>().ShowViewAfterResult();
    }

}
