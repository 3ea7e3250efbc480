using UnityEngine;

public class RearLookAt : MonoBehaviour
{

    public Transform target;

    private void Update()
    {
        Vector3 relPoint = transform.localPosition - target.localPosition;
        Quaternion rotation = Quaternion.LookRotation(relPoint);
        transform.localRotation = rotation;
    }
}
