/*
 * A guide overlay is placed as a sibling of a target object, with its own depth and a collider of
 * the given size. Given a tip id, it plays the target's click sound if there is one, shows a halo
 * effect and raises the depths of the arrow and label. It sets the label text and places the arrow
 * and label by direction: 1 left, 2 top, 3 right, 4 bottom, any other value only a centred label.
 * Without a tip id, the arrow and label are destroyed.
 */
using UnityEngine;

public class ItemGuideWidget : AbstractWidget
{
	public static Vector3 POS_ARROW_TOP = new Vector3(0f, 70f, 0f);
	public static Vector3 EULER_ARROW_TOP = new Vector3(0f, 0f, 270f);
	public static Vector3 POS_TIP_TOP = new Vector3(0f, 97f, 0f);

	public static Vector3 POS_ARROW_BOTTOM = new Vector3(0f, -70f, 0f);
	public static Vector3 EULER_ARROW_BOTTOM = new Vector3(0f, 0f, 90f);
	public static Vector3 POS_TIP_BOTTOM = new Vector3(0f, -109f, 0f);

	public static Vector3 POS_ARROW_LEFT = new Vector3(-100f, 0f, 0f);
	public static Vector3 EULER_ARROW_LEFT = new Vector3(0f, 0f, 0f);
	public static Vector3 POS_TIP_LEFT = new Vector3(-140f, -1f, 0f);

	public static Vector3 POS_ARROW_RIGHT = new Vector3(140f, 0f, 0f);
	public static Vector3 EULER_ARROW_RIGHT = new Vector3(0f, 0f, 180f);
	public static Vector3 POS_TIP_RIGHT = new Vector3(170f, -1f, 0f);

	private GameObject obj2Guide;
	public GameObject imgArrow;
	public UILabel labelTip;

	public override void Start()
    {
		// When the parent widget already has needScale set, this widget clears its own flag before
		// the base Start runs.
		AbstractWidget parent = gameObject.transform.parent.GetComponent<AbstractWidget>();
		if (null != parent && parent.needScale)
		{
			needScale = false;
		}

		base.Start();
    }

	public ItemGuideWidget Init(GameObject adaptParent, int minDepth, UIWidget particleWidget, int direction, int? tipId, UIEventListener.VoidDelegate delGuide)
	{
		obj2Guide = adaptParent;

		if (null != tipId)
		{
			// The sound is copied only when the target has UIPlaySound, and the guide prefab is
			// expected to carry one too.
			if (adaptParent.GetComponent<UIPlaySound>())
			{
				gameObject.GetComponent<UIPlaySound>().audioClip = adaptParent.GetComponent<UIPlaySound>().audioClip;
			}
			ParticleConstant.ShowEffectHaloNew(gameObject, adaptParent.transform, null, particleWidget);
			// minDepth is the depth passed to Create. With depth 50, an arrow at depth 2 ends up
			// at 52.
			imgArrow.GetComponent<UIWidget>().depth += minDepth;
			labelTip.depth += minDepth;

			labelTip.text = i18n.GetString(tipId.Value);
			switch (direction)
			{
				case 2:
					labelTip.pivot = UIWidget.Pivot.Bottom;
					imgArrow.transform.localPosition = POS_ARROW_TOP;
					imgArrow.transform.localEulerAngles = EULER_ARROW_TOP;
					labelTip.transform.localPosition = POS_TIP_TOP;
					break;
				case 4:
					labelTip.pivot = UIWidget.Pivot.Top;
					imgArrow.transform.localPosition = POS_ARROW_BOTTOM;
					imgArrow.transform.localEulerAngles = EULER_ARROW_BOTTOM;
					labelTip.transform.localPosition = POS_TIP_BOTTOM;
					break;
				case 1:
					labelTip.pivot = UIWidget.Pivot.Right;
					imgArrow.transform.localPosition = POS_ARROW_LEFT;
					imgArrow.transform.localEulerAngles = EULER_ARROW_LEFT;
					labelTip.transform.localPosition = POS_TIP_LEFT;
					break;
				case 3:
					labelTip.pivot = UIWidget.Pivot.Left;
					imgArrow.transform.localPosition = POS_ARROW_RIGHT;
					imgArrow.transform.localEulerAngles = EULER_ARROW_RIGHT;
					labelTip.transform.localPosition = POS_TIP_RIGHT;
					break;
				default:
					labelTip.pivot = UIWidget.Pivot.Center;
					break;
			}
			SetDelegate(delGuide);
		}
		else
		{
			UnityEngine.Object.Destroy(imgArrow.gameObject);
			UnityEngine.Object.Destroy(labelTip.gameObject);
		}
		return this;
	}

	/// <summary>
	/// offset[0] moves the arrow and offset[1] moves the tip, so the array needs two entries. It
	/// only applies when Init kept both objects.
	/// </summary>
	public void AdjustPosition(Vector3[] offset)
	{
		imgArrow.transform.localPosition += offset[0];
		labelTip.transform.localPosition += offset[1];
	}

	public static ItemGuideWidget Create(GameObject obj2Guide, Vector3 pos, int depth, Vector3 boxSize, UIWidget particleWidget, int direction, int? tipId, UIEventListener.VoidDelegate delGuide)
	{
		GameObject obj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/View/ItemGuide"));
		// The target must have a parent, because the guide is attached under that parent and
		// copies its scale and rotation.
		GameObject parent = obj2Guide.transform.parent.gameObject;
		
		obj.transform.parent = parent.transform;
		obj.transform.localPosition = pos;
		obj.transform.localScale = parent.transform.localScale;
		obj.transform.localEulerAngles = parent.transform.localEulerAngles;

		obj.GetComponent<UIWidget>().depth = depth;
		obj.GetComponent<BoxCollider>().size = boxSize;

		return obj.GetComponent<ItemGuideWidget>().Init(obj2Guide, depth, particleWidget, direction, tipId, delGuide);
	}

	public GameObject Obj2Guide
	{
		get { return obj2Guide; }
	}
}
