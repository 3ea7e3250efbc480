/*
 * Shows a texture mask that, unless created static, fades its alpha up to 1 and back down, then
 * removes itself. Create instantiates the ItemMask prefab under a parent and copies the parent's
 * scale and rotation. Init then sets the starting alpha, the optional depth and the static flag.
 */
using UnityEngine;

public class ItemMaskWidget : AbstractWidget {

	private UITexture texture;

	private bool isStatic=false;
	
	/// <summary>
	/// Alpha change per second. Its sign flips once alpha reaches 1.
	/// </summary>
	private int step=2;
	// Use this for initialization
	void Awake () {
		this.texture=GetComponent<UITexture>();

	}
	
	public override void Start () {
		
	}
	// Update is called once per frame
	void Update () {

		if (!isStatic){
			texture.alpha+=Time.deltaTime*step;
			if (texture.alpha>=1.0f){
				// With step 2 and a start at alpha 0, alpha reaches 1 after about 0.5 s. It then
				// falls back to 0 after another 0.5 s, when Remove runs.
				step=-step;
			}else if(texture.alpha<=0){
				Remove();
			}
		}
	}

	public ItemMaskWidget Init(float initAlpha, int? depth, bool isStatic){

		this.isStatic=isStatic;
		texture.alpha=initAlpha;
		// The depth is changed only when a value is given; otherwise the prefab's depth stays.
		if (depth!=null)
			texture.depth=(int)depth;

		return this;
	}

	public static ItemMaskWidget Create(GameObject parent, float initAlpha, int? depth = null, bool isStatic = false){
		GameObject obj=(GameObject)GameObject.Instantiate(Resources.Load("Prefabs/View/ItemMask"));
		obj.transform.parent=parent.transform;
		obj.transform.localPosition=new Vector3(0f,0f,0f);
		obj.transform.localScale=parent.transform.localScale;
		obj.transform.localEulerAngles=parent.transform.localEulerAngles;
		
		return obj.GetComponent<ItemMaskWidget>().Init(initAlpha, depth, isStatic);
	}

	public float LifeTime{
		// Time for a full rise and fall from alpha 0. With the default step, 1.0f/2*2 gives 1
		// second.
		get{return 1.0f/step*2;}
	}


}
