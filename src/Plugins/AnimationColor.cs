/*
 * Fades every UIWidget in targets from alphaFrom to alphaTo. Mathf.Lerp clamps progress to 0..1,
 * so overshoot holds alphaTo.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimationColor : AnimationAbstract {

	public UIWidget[] targets;
	public float alphaFrom;
	public float alphaTo;

	public override void Translate (float progress)
	{
		foreach (UIWidget target in targets) {
			target.alpha = Mathf.Lerp (alphaFrom, alphaTo, progress);
		}
	}

}
