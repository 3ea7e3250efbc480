/// <summary>
/// Rotates this object about its own vertical axis from one-finger or left-mouse drags, tilts
/// carCamera on strong vertical drags, lets a released horizontal spin coast to a stop, and maps a
/// two-finger pinch onto carCamera's field of view between 20 and 25. Each Update first looks for
/// an object tagged ViewUpgrade and skips all input while one exists or isEnabled is false. Unlike
/// RotateWithMouse, it turns this transform instead of orbiting the camera, and it limits tilt
/// using the x component of the camera's rotation quaternion, not an angle.
/// </summary>
public class RotateWithMouseBak : UnityEngine.MonoBehaviour
{
	private float scaleRotationX = 1.6f;
	private float scaleRotationY = 5f;
	private float rotationX;
	private float rotationY;
	private float positionX;
	private float positionY;
	private float positionZ;
	
	private float scalePosiontX = 0.1f;
	
	private UnityEngine.TouchPhase[] touchArray = new UnityEngine.TouchPhase[2];
	
	/// <summary>
	/// Bounds on carCamera.transform.rotation.x, a quaternion component, not degrees.
	/// </summary>
	private float minX = 0.05f;
	private float maxX = 0.5f;
	private float posYMin;
	private float posYMax;
	
	private float oldDis = -1;
	
	private float minView = 20;
	private float maxView = 25;
	
	public UnityEngine.Camera carCamera;
	public bool isEnabled = true;
	
	// Use this for initialization
	private void Start()
	{
		posYMin = 0.11111111f * UnityEngine.Screen.height;
		posYMax = 0.8888889f * UnityEngine.Screen.height;
	}

	private void Update()
	{
		// A tag lookup every frame; an existing ViewUpgrade object freezes all control.
		UnityEngine.GameObject objUpgradeView = UnityEngine.GameObject.FindGameObjectWithTag("ViewUpgrade");
		if (null == objUpgradeView && isEnabled)
		{
			float posY = 0;
			if (UnityEngine.Input.touchCount < 2)
			{
				if (UnityEngine.Input.touchCount == 1)
				{
					if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Moved)
					{
						touchArray[0] = touchArray[1];
						touchArray[1] = UnityEngine.Input.GetTouch(0).phase;
						posY = UnityEngine.Input.GetTouch(0).position.y;
						if (posY >= posYMin && posY <= posYMax)
						{
							rotationX = -UnityEngine.Input.GetAxis("Mouse X") * scaleRotationX;
							rotationY = UnityEngine.Input.GetAxis("Mouse Y") * scaleRotationY;
							reviseView();
							return;
						}
					}
					else if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Stationary)
					{
						touchArray[0] = touchArray[1];
						touchArray[1] = UnityEngine.Input.GetTouch(0).phase;
					}
					else
					{
						touchArray[0] = UnityEngine.TouchPhase.Began;
						touchArray[1] = UnityEngine.TouchPhase.Began;
					}
				}
				else if (UnityEngine.Input.GetMouseButton(0))
				{
					posY = UnityEngine.Input.mousePosition.y;
					if (posY >= posYMin && posY <= posYMax)
					{
						rotationX = -UnityEngine.Input.GetAxis("Mouse X") * scaleRotationX;
						rotationY = UnityEngine.Input.GetAxis("Mouse Y") * scaleRotationY;
						reviseView();
						return;
					}
				}
				else
				{
					// NO-OPERATION
				}
				// A Moved then Stationary history multiplies the spin tenfold before it is clamped
				// to ±5.
				if (touchArray[0] == UnityEngine.TouchPhase.Moved && touchArray[1] == UnityEngine.TouchPhase.Stationary)
				{
					rotationX *= 10;
				}
				
				// å€¼çš„åŠ¨æ€æ”¹å˜
				if (rotationX != 0)
				{
					// å†™æ­»æµ‹è¯•
					if (rotationX > 5f)
					{
						rotationX = 5f;
					}
					if (rotationX < -5f)
					{
						rotationX = -5f;
					}
					float tmpRotationValue = rotationX;
					// The factor is 2·|rotationX|, truncated to an int: 5 gives 10 and becomes
					// 4.3; 4.3 gives 8 and becomes 3.74. Once |rotationX| is below 0.5 the factor
					// is 0 and the spin is zeroed.
					int tmpRotationAbs = (int)UnityEngine.Mathf.Abs(rotationX / scalePosiontX / 5);
					if (rotationX > 0f)
					{
						rotationX -= 0.07f * tmpRotationAbs;
					}
					else
					{
						rotationX += 0.07f * tmpRotationAbs;
					}
					if (tmpRotationValue * rotationX > 0 && tmpRotationAbs > 0)
					{
						// Coasting also runs while a stationary finger is down, because this
						// branch does not check touchCount.
						this.transform.Rotate(0, rotationX, 0);
					}
					else
					{
						rotationX = 0;
					}
				}
				
				// Resets the pinch baseline, the same way RotateWithMouse does.
				oldDis = -1;
			}
			else
			{
				if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Moved || UnityEngine.Input.GetTouch(1).phase == UnityEngine.TouchPhase.Moved)
				{
					UnityEngine.Vector2 posXY0 = UnityEngine.Input.GetTouch(0).position;
					UnityEngine.Vector2 posXY1 = UnityEngine.Input.GetTouch(1).position;
					float distance = UnityEngine.Vector2.Distance(posXY0, posXY1);
					if (oldDis > 0)
					{
						float ratio = oldDis / distance;
						if (carCamera.GetComponent<UnityEngine.Camera>().fieldOfView * ratio < minView)
						{
							ratio = minView / carCamera.GetComponent<UnityEngine.Camera>().fieldOfView;
						}
						else if (carCamera.GetComponent<UnityEngine.Camera>().fieldOfView * ratio > maxView)
						{
							ratio = maxView / carCamera.GetComponent<UnityEngine.Camera>().fieldOfView;
						}
						carCamera.GetComponent<UnityEngine.Camera>().fieldOfView = carCamera.GetComponent<UnityEngine.Camera>().fieldOfView * ratio;
					}
					
					oldDis = distance;
				}
				else
				{
					// NO-OPERATION
				}
			}
		}
	}
	
	private void reviseView()
	{
		this.transform.Rotate(0, rotationX, 0);
		if (UnityEngine.Mathf.Abs(rotationY) > 1f)
		{
			float carCameraCurrentRotationX = carCamera.transform.rotation.x;
			// rotationY/100 is treated as the change in quaternion x. At x = 0.1 a drag of 10
			// would reach 0, below minX, so rotationY becomes (0.1 - 0.05)·100 = 5.
			if (carCameraCurrentRotationX - rotationY / 100f < minX)
			{
			   rotationY = (carCameraCurrentRotationX - minX) * 100f;
			}
			else if(carCameraCurrentRotationX - rotationY / 100f > maxX)
			{
				rotationY = (carCameraCurrentRotationX - maxX) * 100f;
			}
			// Tilts in the camera's local space, opposite to the sign of the vertical drag.
			carCamera.transform.Rotate(-rotationY, 0, 0);
		}
	}

	public float RotationX {
		get {
			return rotationX;
		}
		set {
			rotationX = value;
		}
	}
}
