/*
 * Follow camera for a motorbike. SetTarget must be called first: Update does nothing without
 * targetMotor, and LateUpdate does nothing without target. Update widens the field of view with
 * speed and pulls the follow distance out while shifting, spawning a wind effect attached behind
 * the camera. It then smooth-damps yaw toward the target and places the camera above and behind
 * it. With a motor target, LateUpdate only blends the camera roll toward the bike model's lean.
 * Its viewpoint-switching path runs only when targetMotor is null. StopTrack freezes all of this
 * half a second later.
 */
using UnityEngine;

public class MotorCamera22 : MonoBehaviour
{
    public float smooth = .3f;
    public float distance = 3;
    public float shiftDis = 4.5f;
    public float height = 1;
    public float Angle = 20;
    public LayerMask ignoreLayers = -1;
    public float fieldOfViewMin = 34;
    public float fieldOfViewMax = 37;
    const float nitroAniTime = 1.0f;
    const float nitroScaleFactor = 1.0f;
    public Transform target, player;
    public MotorPlayer targetMotor;
    float distance_back;
    public Transform myTransform;
    public GameObject windy;
    GameObject windyObj;


    float yVelocity = 0;
    int Switch = 0;
    float normalDis;

    // swithing view
    [System.Serializable]
    public class ViewPoint
    {
        public Vector3 position;
        public float distance, height, velocityDamping;
    }

    public ViewPoint thirdViewPoint = new ViewPoint();
    public ViewPoint ownerViewPoint = new ViewPoint();
    ViewPoint lastViewPoint = null;
    public ViewPoint currentViewPoint;


    LayerMask raycastLayers = -1;
    RaycastHit hit = new RaycastHit();
    Vector3 lastVelocity = Vector3.zero;
    Vector3 currentVelocity = Vector3.zero;
    Vector3 positionDiff;
    Vector3 newTargetPosition;
    Vector3 newPosition;
    float switchingTime = 0;
    float viewTime = 0;
    float switchingFactor = 1;
    bool stopTrack = false;

    void Start()
    {
        myTransform = transform;
        normalDis = distance;
    }

    /// <summary>
    /// Indexed by layer number and shared by every instance. A layer left at zero is culled at the
    /// far clip plane instead.
    /// </summary>
    static float[] distances = new float[32];
    public void Setup(RaceResource res)
    {
        Camera cam = GetComponent<Camera>();
        cam.farClipPlane = res.cameraFarClipping;
        distances[27] = 150; //envelope
        distances[12] = 150; //partical
        distances[13] = 150; //partical single
        distances[14] = 150; //partical chase
        distances[16] = 150; //trail
        distances[17] = 80;  //roadside
        distances[18] = 30;  //smallnearest
        distances[19] = 50;  //ui_new_point
        distances[20] = 200; //envelopeother
        // The array is applied only when assigned, so edits after this line would need
        // reassigning.
        cam.layerCullDistances = distances;
    }

    public bool useDefualt = true;
    void Update()
    {
        if (stopTrack)
        {
            if (windyObj != null)
            {
                Destroy(windyObj);
            }
            return;
        }
        if (targetMotor == null)
        {
            return;
        }
        player = targetMotor.player;

        if (targetMotor)
        {
            // For example, speed 200 gives 70. Any speed of 300 or more is held at 75, and 0 gives
            // 60.
            camera.fieldOfView = Mathf.Clamp(targetMotor.speed / 20 + 60, 60, 75);
            //slow
            if (targetMotor.shift || targetMotor.dashShift)
            {
                // Closes 2% of the gap to shiftDis each frame. The normal case below scales with
                // Time.deltaTime instead.
                distance = Mathf.Lerp(distance, shiftDis, 0.02f);
                //windy
                if (windyObj == null && !targetMotor.superFiring)
                {
                    windyObj = Instantiate(windy, myTransform.position, myTransform.rotation) as GameObject;
                    windyObj.transform.parent = myTransform;
                    windyObj.transform.position -= myTransform.forward * 10;
                }
                
            }
            else
            {
                distance = Mathf.Lerp(distance, normalDis, Time.deltaTime * 5);
                Destroy(windyObj);
            }
        }

        //set Camera
        //follow the rotation
        float ang = Mathf.SmoothDampAngle(myTransform.eulerAngles.y, target.eulerAngles.y, ref yVelocity, smooth);
        //pitch
        myTransform.eulerAngles = new Vector3(Angle, ang, 0);
        // After the pitch is set to Angle, the camera sits height units above the target and
        // distance units back along its own backward direction.
        Vector3 back = myTransform.rotation * -Vector3.forward;
        myTransform.position = target.position + new Vector3(0, height, 0) + back * distance;
    }

    public void Elasticity()
    {
    }

    public void SetView(bool third)
    {
        SetCurrentViewPoint(third ? thirdViewPoint : ownerViewPoint);
    }

    public void SwitchView()
    {
        SetView(!IsThirdView);
    }

    void SetCurrentViewPoint(ViewPoint vp)
    {
        // Requests made while a previous switch is still counting down are ignored.
        if (currentViewPoint != vp && switchingTime <= 0)
        {
            lastViewPoint = currentViewPoint;
            currentViewPoint = vp;

            positionDiff = currentViewPoint.position - lastViewPoint.position;
            // LateUpdate counts this from 1 to 0 at switchingFactor per second.
            switchingTime = 1;
        }
    }

    public void SetTarget(MotorPlayer watchMotor, Transform target)
    {
        targetMotor = watchMotor;
        this.target = target;
        this.raycastLayers = ignoreLayers;
        currentViewPoint = thirdViewPoint;
        // Reset reads target.forward, so target must be assigned before this call.
        Reset();
    }

    public void Reset()
    {
        currentVelocity = target.forward;
        lastVelocity = target.forward;
        switchingTime = 0;
        lastViewPoint = null;
        viewTime = 0;
        stopTrack = false;
        if (windyObj != null)
        {
            Destroy(windyObj);
        }
        // This is a fixed restart distance. normalDis, the value eased back to when not shifting,
        // was captured from distance in Start.
        distance = 2.8f;
    }

    public void LateUpdate()
    {
        if (!useDefualt || target == null)
            return;
        if (targetMotor != null)
        {
            if (stopTrack)
                return;
            //		target yaw rot
            myTransform.localEulerAngles = new Vector3(myTransform.localEulerAngles.x,
                                                     myTransform.localEulerAngles.y,
                                                     Mathf.LerpAngle(myTransform.localEulerAngles.z * 2,
                                                                     targetMotor.transform.GetChild(0).localEulerAngles.z * 2, 0.2f));
            // With a motor target, the viewpoint blending below is never reached.
            return;
        }

        float targetDistance = 0;
        float targetHeight = 0;

        if (switchingTime > 0)
        {
            switchingTime -= Time.deltaTime * switchingFactor;
        }

        currentVelocity = target.forward;

        if (switchingTime > 0 && lastViewPoint != null)
        {
            // switchingTime 1 means fully the last view and 0 fully the current one. For example,
            // at 0.25 the camera is 75% of the way to the new view.
            targetDistance = Mathf.Lerp(currentViewPoint.distance, lastViewPoint.distance, switchingTime);
            targetHeight = Mathf.Lerp(currentViewPoint.height, lastViewPoint.height, switchingTime);

            // The look-at point slides from the last viewpoint to the current one as positionDiff
            // is scaled down with switchingTime.
            newTargetPosition = target.TransformPoint(
                currentViewPoint.position - positionDiff * switchingTime
            );
        }
        else
        {
            targetDistance = currentViewPoint.distance;
            targetHeight = currentViewPoint.height;

            newTargetPosition = target.TransformPoint(currentViewPoint.position);
        }

        // Backs off targetDistance along the target's forward and rises targetHeight along its up,
        // then looks at the blended point.
        newPosition = newTargetPosition - currentVelocity * targetDistance + target.up * targetHeight;

        myTransform.position = newPosition;
        myTransform.LookAt(newTargetPosition);
    }

    public bool IsThirdView
    {
        get
        {
            return currentViewPoint == thirdViewPoint;
        }
    }

    protected void StopTrackImp()
    {
        stopTrack = true;
    }

    public void StopTrack()
    {
        // Delays by 0.5 s through a by-name Invoke. After that, Update only destroys the wind
        // object, and both update methods stop moving the camera.
        Invoke("StopTrackImp", 0.5f);
    }

}
