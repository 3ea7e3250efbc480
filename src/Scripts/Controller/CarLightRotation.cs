/*
 * Fades and aims a car's light sprites according to where the main camera looks from. Start sorts
 * child transforms by name prefix into front lights, rear lights and front wheels, caching each
 * light's material and turning each front wheel 20 degrees about its Y axis. Every frame, Update
 * measures the horizontal angle between the car's forward and the camera's forward, turns every
 * light toward the camera, and passes that angle to UpdateAlpha. ShowUpView switches fading off so
 * lights stay opaque until BackShowView switches it back on.
 */
using UnityEngine;

public class CarLightRotation : MonoBehaviour
{
		private const string COLOR_NAME = "_TintColor";
		private const float minAngle = 45f;
		private const float maxAngle = 80f;

		private int lightsFCount = 0;
		private int lightsRCount = 0;
		private Transform myTransform;
		private Transform myTarget;
		/// <summary>
		/// Fixed slots of two front and four rear lights; lightsFCount and lightsRCount record how
		/// many Start filled, and only those are used afterwards.
		/// </summary>
		private Transform[] lightsF = new Transform[2];
		private Material[] materialsF = new Material[2];
		private Transform[] lightsR = new Transform[4];
		private Material[] materialsR = new Material[4];
	
		private bool  isShowView = true;
	
		private float savedAngle = -1f;
	
		private void Start ()
		{
				myTransform = transform;
				myTarget = GameObject.FindGameObjectWithTag("MainCamera").transform;
				
				Transform[] children = gameObject.GetComponentsInChildren<Transform> ();
				
				// Starting at 1 skips index 0, the object's own transform, which
				// GetComponentsInChildren returns first.
				for(int i = 1; i < children.Length; ++i)
				{
										string name = children[i].name;
										if(name.StartsWith("LightF"))
										{
												// Reading renderer.material gives this light its own
												// material instance, so alpha changes affect only
												// this light.
												materialsF[lightsFCount] = children[i].gameObject.renderer.material;
												lightsF[lightsFCount++] = children[i];
										}
										else if(name.StartsWith("LightR"))
										{
												materialsR[lightsRCount] = children[i].gameObject.renderer.material;
												lightsR[lightsRCount++] = children[i];
										}
										else if(name.StartsWith("WheelF"))
										{
												children[i].gameObject.transform.Rotate(new Vector3(0, 20f, 0));
										}
				}
				
				// Called once here so the lights are aimed and faded straight away instead of
				// waiting for the engine's Update.
				Update();
		}

		private void Update () 
		{
				var targetForward = myTransform.InverseTransformDirection(myTarget.forward);
				
				// Zeroing the local Y removes the camera's pitch, so the angle depends only on
				// horizontal heading, in the range 0 to 180; it is 0 when the camera looks the
				// same way as the car, i.e. from behind it.
				targetForward.y = 0f;
				var angle = Vector3.Angle(myTransform.forward, myTransform.TransformDirection (targetForward));

				for(int i = 0; i < lightsFCount; ++i)
				{
						lightsF[i].LookAt(myTarget);
						// Front lights use the complementary angle: seen from behind (angle 0) the
						// front lights get 180 and turn fully transparent, while the rear lights
						// get 0 and stay opaque.
						UpdateAlpha(materialsF[i], 180 - angle);
				}
		
				for(int i = 0; i < lightsRCount; ++i)
				{
						lightsR[i].LookAt(myTarget);
						UpdateAlpha(materialsR[i], angle);
				}
		}
	
		private void UpdateAlpha(Material material, float angle)
		{
				var color = material.GetColor(COLOR_NAME);
				
				if(isShowView)
				{
						if(angle < minAngle)
						{
								color.a = 1f;
						}
						else if(angle > maxAngle)
						{
								color.a = 0f;
						}
						else
						{
								// Linear fade between the two limits, e.g. an angle of 62.5 gives
								// 1 - 17.5 / 35 = 0.5.
								color.a = 1f - (angle - minAngle) / (maxAngle - minAngle);
						}
            }
            else
            {
                        // With fading off, any light passing through here becomes fully opaque.
                        color.a = 1f;
            }

                        material.SetColor(COLOR_NAME, color);
    }

		public void ShowUpView()
		{
				isShowView = false;
				for(int i = 0; i < lightsFCount; ++i)
				{
						lightsF[i].LookAt(myTarget);
						// An angle of 0 is below minAngle, but isShowView is already false here,
						// so each front light is set opaque at once either way.
						UpdateAlpha(materialsF[i], 0);
				}
		}
		
		public void BackShowView()
		{
				isShowView = true;
		}
}
