/*
 * Resets the parent's draggable panel position after the base widget starts.
 */
using UnityEngine;

public class AbstractGridWidget : AbstractWidget
{
	public override void Start ()
	{
		base.Start ();
		transform.parent.GetComponent<UIDraggablePanel>().ResetPosition();
	}
}
