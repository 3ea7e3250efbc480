/*
 * Holds Resources paths for particle prefabs and static helpers that spawn them in the UI. Each
 * helper instantiates its prefab, parents it to the given object and sets its local position,
 * rotation and scale. It then points SZUIRenderQueueToWidget components at the given UIWidget. All
 * helpers except the win, box and scan effects also set ParticleWidget.parent, so particle size
 * follows that transform's scale. Some helpers return the spawned object to the caller; the rest
 * keep no reference to it.
 */
using UnityEngine;

public class ParticleConstant : MonoBehaviour{

	public const string RES_EFFECT_WIN="Prefabs/Particles/EFX_EFRay";

	public const string RES_EFFECT_BOX="Prefabs/Particles/EffectBox";
	public const string RES_EFFECT_OPEN_BOX="Prefabs/Particles/EffectOpenBox";

	public const string RES_EFFECT_PROP_BG_01="Prefabs/Particles/EFX_Hit";
	public const string RES_EFFECT_PROP_BG_02="Prefabs/Particles/EffectProp02";

	public const string RES_EFFECT_BTN_SCAN="Prefabs/Particles/EffectBtnScan";
	public const string RES_EFFECT_HALO_NEW="Prefabs/Particles/EffectHaloNew";

	public const string RES_EFFECT_UPGRADE_ASSISTANT="Prefabs/Particles/EFX_EffectOpen";

	public const string RES_EFFECT_FOCUS="Prefabs/Particles/EffectFocus";
	public const string RES_EFFECT_LINE="Prefabs/Particles/EFX_FM_02";

	public const string RES_EFFECT_UPGRADE_PERFORMANCE01="Prefabs/Particles/EFX_Vehicle upgrade01";
	/// <summary>
	/// This is the same prefab path as RES_EFFECT_LINE.
	/// </summary>
	public const string RES_EFFECT_UPGRADE_PERFORMANCE02="Prefabs/Particles/EFX_FM_02";

	/// <summary>
	/// Places the win effect 160 units above the parent's origin, with default rotation and unit
	/// scale. The five returned floats are fixed and do not depend on the spawned effect.
	/// </summary>
	public static float[] ShowEffectWin(GameObject parent, GameObject objRef){

		GameObject obj=(GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_WIN));
		obj.transform.parent=parent.transform;
		obj.transform.localPosition=new Vector3(0f,160,0f);
		obj.transform.localEulerAngles=new Vector3(0f,0f,0f);
		obj.transform.localScale=new Vector3(1f,1f,1f);
		return new float[]{1, 1.5f, 1.8f, 2.3f, 3.0f};
	}


	/// <summary>
	/// Spawns the box effect at the parent's origin with z -1. Every SZUIRenderQueueToWidget in the
	/// prefab, the root included, is bound to widget, and the object is returned.
	/// </summary>
	public static GameObject ShowEffectBox(GameObject parent, UIWidget widget){
		
		GameObject obj=(GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_BOX));
		obj.transform.parent=parent.transform;
		obj.transform.localPosition=new Vector3(0,0,-1f);
		obj.transform.localEulerAngles=new Vector3(0f,0f,0f);
		obj.transform.localScale=new Vector3(1f,1f,1f);
		
		SZUIRenderQueueToWidget[] items=obj.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach(SZUIRenderQueueToWidget item in items){
			item.widget=widget;
		}
		return obj;
	}

	/// <summary>
	/// Uses the same placement and binding as ShowEffectBox, but the spawned object is not
	/// returned.
	/// </summary>
	public static void ShowEffectOpenBox(GameObject parent, UIWidget widget){
		
		GameObject obj=(GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_OPEN_BOX));
		obj.transform.parent=parent.transform;
		obj.transform.localPosition=new Vector3(0,0,-1f);
		obj.transform.localEulerAngles=new Vector3(0f,0f,0f);
		obj.transform.localScale=new Vector3(1f,1f,1f);
		
		SZUIRenderQueueToWidget[] items=obj.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach(SZUIRenderQueueToWidget item in items){
			item.widget=widget;
		}
	}

	/// <summary>
	/// Takes objRef's local x and y with z -1, so the spot lines up only when objRef shares the
	/// parent's local space. Render-queue and ParticleWidget components anywhere in the prefab are
	/// bound, and the object is returned.
	/// </summary>
	public static GameObject ShowEffectPropBG01(GameObject parent, Transform adaptParent, GameObject objRef, UIWidget widget){
		GameObject obj=(GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_PROP_BG_01));
		obj.transform.parent=parent.transform;
		obj.transform.localPosition=new Vector3(objRef.transform.localPosition.x,objRef.transform.localPosition.y,-1f);
		obj.transform.localEulerAngles=new Vector3(0f,0f,0f);
		obj.transform.localScale=new Vector3(1f,1f,1f);

		SZUIRenderQueueToWidget[] items=obj.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach(SZUIRenderQueueToWidget item in items){
			item.widget=widget;
		}
		
		ParticleWidget[] particleWidgets=obj.GetComponentsInChildren<ParticleWidget>();
		foreach(ParticleWidget item in particleWidgets){
			item.parent=adaptParent;
		}
		return obj;

	}
	
	/// <summary>
	/// Unlike ShowEffectPropBG01, this binds only the root object's components. The prefab root
	/// must therefore carry both SZUIRenderQueueToWidget and ParticleWidget, or the assignments
	/// throw.
	/// </summary>
	public static void ShowEffectPropBG02(GameObject parent, Transform adaptParent, GameObject objRef, UIWidget widget){
		GameObject obj=(GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_PROP_BG_02));
		obj.transform.parent=parent.transform;
		obj.transform.localPosition=new Vector3(objRef.transform.localPosition.x,objRef.transform.localPosition.y,-1f);
		obj.transform.localEulerAngles=new Vector3(0f,0f,0f);
		obj.transform.localScale=new Vector3(1f,1f,1f);
		
		SZUIRenderQueueToWidget ctrl=obj.GetComponent<SZUIRenderQueueToWidget>();
		ctrl.widget=widget;
		
		ParticleWidget ctrlParticle=obj.GetComponent<ParticleWidget>();
		ctrlParticle.parent=adaptParent;
	}

	/// <summary>
	/// Places the scan effect at a fixed x of -115 and z -1 and sets its scale, but leaves the
	/// prefab's rotation. Only render-queue components are bound.
	/// </summary>
	public static void ShowEffectBtnScan(GameObject parent, GameObject objRef, UIWidget widget, float startSize, float startSpeed, float startLifetime, Vector3 offset){
		GameObject obj=(GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_BTN_SCAN));
		obj.transform.parent=parent.transform;
		obj.transform.localPosition=new Vector3(-115f,0f,-1);
		obj.transform.localScale=new Vector3(1f,1f,1f);
		
		SZUIRenderQueueToWidget[] items=obj.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach(SZUIRenderQueueToWidget item in items){
			item.widget=widget;
		}
	}

	public static void ShowEffectHaloNew(GameObject parent, Transform adaptParent, GameObject objRef, UIWidget widget){
		GameObject obj=(GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_HALO_NEW));
		obj.transform.parent=parent.transform;
		// With no objRef, the halo sits at the parent's origin; otherwise it takes objRef's local
		// x and y. As in ShowEffectPropBG02, only the root's components are bound.
		obj.transform.localPosition=objRef==null?new Vector3(0,0,-1f):new Vector3(objRef.transform.localPosition.x,objRef.transform.localPosition.y,-1f);
		obj.transform.localEulerAngles=new Vector3(0f,0f,0f);
		obj.transform.localScale=new Vector3(1f,1f,1f);

		SZUIRenderQueueToWidget ctrl=obj.GetComponent<SZUIRenderQueueToWidget>();
		ctrl.widget=widget;
		
		ParticleWidget ctrlParticle=obj.GetComponent<ParticleWidget>();
		ctrlParticle.parent=adaptParent;
	}

	public static GameObject ShowEffectUpgradeAssistant(GameObject parent, Transform adaptParent, UIWidget widget){
		GameObject obj=(GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_UPGRADE_ASSISTANT));
		obj.transform.parent=parent.transform;
		// Fixed offset of (260, -85, 0) from the parent. All render-queue and ParticleWidget
		// components in the prefab are bound, and the object is returned.
		obj.transform.localPosition=new Vector3(260f,-85f,0f);
		obj.transform.localEulerAngles=new Vector3(0f,0f,0f);
		obj.transform.localScale=new Vector3(1f,1f,1f);

		SZUIRenderQueueToWidget[] items=obj.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach(SZUIRenderQueueToWidget item in items){
			item.widget=widget;
		}
		
		ParticleWidget[] particleWidgets=obj.GetComponentsInChildren<ParticleWidget>();
		foreach(ParticleWidget item in particleWidgets){
			item.parent=adaptParent;
		}
		return obj;
		
	}

	public static GameObject ShowEffectUpgradePerformance01(GameObject parent, Transform adaptParent, UIWidget widget){
		GameObject obj=(GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_UPGRADE_PERFORMANCE01));
		obj.transform.parent=parent.transform;
		// Same binding and return as ShowEffectUpgradeAssistant, placed at (320, 20, 0).
		obj.transform.localPosition=new Vector3(320f,20f,0);
		obj.transform.localEulerAngles=new Vector3(0f,0f,0f);
		obj.transform.localScale=new Vector3(1f,1f,1f);
		
		SZUIRenderQueueToWidget[] items=obj.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach(SZUIRenderQueueToWidget item in items){
			item.widget=widget;
		}
		
		ParticleWidget[] particleWidgets=obj.GetComponentsInChildren<ParticleWidget>();
		foreach(ParticleWidget item in particleWidgets){
			item.parent=adaptParent;
		}
		return obj;
	}
	
	/// <summary>
	/// Spawns the line prefab at the parent's origin, rotated 90 degrees about x.
	/// </summary>
	public static GameObject ShowEffectUpgradePerformance02(GameObject parent, Transform adaptParent, UIWidget widget){
		GameObject obj=(GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_UPGRADE_PERFORMANCE02));
		obj.transform.parent=parent.transform;
		obj.transform.localPosition=new Vector3(0,0,0);
		obj.transform.localEulerAngles=new Vector3(90f,0f,0f);
		obj.transform.localScale=new Vector3(1f,1f,1f);
		
		SZUIRenderQueueToWidget[] items=obj.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach(SZUIRenderQueueToWidget item in items){
			item.widget=widget;
		}
		
		ParticleWidget[] particleWidgets=obj.GetComponentsInChildren<ParticleWidget>();
		foreach(ParticleWidget item in particleWidgets){
			item.parent=adaptParent;
		}
		return obj;
	}

	public static GameObject ShowEffectLine(GameObject parent, Transform adaptParent, UIWidget widget){
		GameObject obj=(GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_LINE));
		// GetComponentInChildren checks the object itself first, so this is the root's own
		// transform. It is read before reparenting, while it still holds the prefab's position.
		Transform effectLine2=obj.GetComponentInChildren<Transform>();
		obj.transform.parent=parent.transform;
		// The x offset applies only when ratioWidth is above 0.9, and is that x scaled by 1 -
		// ratioWidth. For example, x 200 and ratioWidth 0.95 give 10, ratioWidth 1 gives 0, and
		// 0.9 or below gives 0.
		obj.transform.localPosition=new Vector3(Constant.ratioWidth>0.9f?effectLine2.localPosition.x*(1-Constant.ratioWidth):0f,0f,0);
		obj.transform.localEulerAngles=new Vector3(0f,0f,0f);
		obj.transform.localScale=new Vector3(1f,1f,1f);	
		
		SZUIRenderQueueToWidget[] items=obj.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach(SZUIRenderQueueToWidget item in items){
			item.widget=widget;
		}
		
		ParticleWidget[] particleWidgets=obj.GetComponentsInChildren<ParticleWidget>();
		foreach(ParticleWidget item in particleWidgets){
			item.parent=adaptParent;
		}
		
		// Legacy ParticleEmitter components are switched on to emit once setup is done.
		ParticleEmitter[] emitters=obj.GetComponentsInChildren<ParticleEmitter>();
		foreach(ParticleEmitter item in emitters){
			item.emit=true;
		}
		return obj;
	}

}
