/*
 * Each frame, including in edit mode, sets this object's shared material render queue to the NGUI
 * widget's draw-call queue plus rendererQOffset. This keeps the renderer drawn at a fixed distance
 * from that widget.
 */
using UnityEngine;

[ExecuteInEditMode]
class SZUIRenderQueueToWidget : MonoBehaviour
{
    public UIWidget widget;
    public bool runOnlyOnce;

	public int rendererQOffset = 3000;

    void Update()
    {
        Renderer renderer = GetComponent<Renderer>();

        if (widget == null)
        {
            widget = GetComponent<UIWidget>();
        }

        if (widget != null && widget.drawCall != null && renderer != null)
        {
			int sharedMaterialQue = widget.drawCall.renderQueue + rendererQOffset;
			// A sum of zero or less is not applied.
			if(sharedMaterialQue > 0)
            	renderer.sharedMaterial.renderQueue = sharedMaterialQue;
        }

        // In play mode with runOnlyOnce, the component disables itself after its first pass.
        if (runOnlyOnce && Application.isPlaying)
        {
            enabled = false;
        }
    }
}
