/*
 * Each frame, turns this object to face directly away from target, using the local positions of
 * both.
 */
using UnityEngine;

public class RearLookAt : MonoBehaviour
{

    public Transform target;

    private void Update()
    {
        Vector3 relPoint = transform.localPosition - target.localPosition;
        transform.localRotation = Quaternion.LookRotation(relPoint);
    }
}
