/*
 * Scales a particle effect's size by the x scale of a parent transform, for either a
 * ParticleSystem or a legacy ParticleEmitter. Start picks the parent, notes which particle kind
 * the object has and calls AdaptView, which records the unscaled values. Update then sets base
 * value times scale again every frame. Scale changes are followed this way without compounding.
 */
using UnityEngine;

public class ParticleWidget : MonoBehaviour {

	private bool isNewParticle=false;

	private float startSize;

	private float startLifetime;

	private float minSize;
	private float maxSize;

	public Transform parent;
	// Use this for initialization
	void Awake () {

	}
	
	void Start () {

		// parent may already be set, as ParticleConstant does. Otherwise the object's own
		// transform parent is used.
		if (null==parent){
			parent=this.transform.parent;
		}
		
		if (null!=this.GetComponent<ParticleSystem>()){
			isNewParticle=true;
		}else{
			isNewParticle=false;
		}
		AdaptView();
	}
	
	/// <summary>
	/// A second call would record already-scaled values as the new base.
	/// </summary>
	public void AdaptView(){
		if (isNewParticle){
			startSize=this.GetComponent<ParticleSystem>().startSize;
			startLifetime=this.GetComponent<ParticleSystem>().startLifetime;
			// A base size of 2 with a parent x scale of 0.5 becomes 1. Lifetime is scaled the same
			// way.
			this.GetComponent<ParticleSystem>().startSize=startSize*parent.localScale.x;
			this.GetComponent<ParticleSystem>().startLifetime=startLifetime*parent.localScale.x;
		}else{
			this.minSize=GetComponent<ParticleEmitter>().minSize;
			this.maxSize=GetComponent<ParticleEmitter>().maxSize;
			GetComponent<ParticleEmitter>().minSize=minSize*parent.localScale.x;
			GetComponent<ParticleEmitter>().maxSize=maxSize*parent.localScale.x;
		}
	}
	// Update is called once per frame
	void Update () {

		if (isNewParticle){
			
			this.GetComponent<ParticleSystem>().startSize=startSize*parent.localScale.x;
			this.GetComponent<ParticleSystem>().startLifetime=startLifetime*parent.localScale.x;
		}else{
			GetComponent<ParticleEmitter>().minSize=minSize*parent.localScale.x;
			GetComponent<ParticleEmitter>().maxSize=maxSize*parent.localScale.x;
		}
	}
}
