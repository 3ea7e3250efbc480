/*
 * Spawns a shadow prefab once in Start and, every frame, puts it under the motor at the height of
 * the ground hit by a downward ray, copying the motor's rotation. If the ray hits nothing, the
 * shadow stays at the motor's own height.
 */
using UnityEngine;

public class ShadowFollow : MonoBehaviour
{
    GameObject shadow;

    Transform myShadow;
    Transform motorTransform;
    MotorControl motorScript;

    Transform point;

    // Use this for initialization
    void Start()
    {
        motorTransform = transform;
        motorScript = motorTransform.GetComponent<MotorControl>();
        shadow = Instantiate(Resources.Load("Prefabs/Motors/shadow"), motorTransform.position, motorTransform.rotation) as GameObject;
        myShadow = shadow.transform;
    }

    void Update()
    {
        Vector3 pos = motorTransform.position;
        Ray v = new Ray(pos, Vector3.down);
        RaycastHit hit;
        if (Physics.Raycast(v, out hit))
        {
            pos.y = hit.point.y;
        }
        shadow.transform.position = pos;
        shadow.transform.rotation = motorTransform.rotation;
    }
}
