/*
 * Moves and scales one transform between the from and to values. Vector3.Lerp clamps progress, so
 * a value above 1 lands exactly on positionTo and scaleTo.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimationTransform  : AnimationAbstract{

	public Transform target;
	public Vector3 positionFrom;
	public Vector3 positionTo;
	public Vector3 scaleFrom;
	public Vector3 scaleTo;

	public override void Translate (float progress)
	{
		target.localPosition = Vector3.Lerp (positionFrom , positionTo , progress);
		target.localScale = Vector3.Lerp (scaleFrom , scaleTo , progress);
	}


}
