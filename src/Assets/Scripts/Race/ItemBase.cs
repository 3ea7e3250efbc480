using UnityEngine;

[AddComponentMenu("")]
public class ItemBase : MonoBehaviour {

    float ColliRadius = 0.2f;

    public void AlignToTerrain()
    {
        Vector3 forward = new Vector3(0, -1, 0);
        // Zero distances mean an unbounded cast and no fallback move when nothing is hit.
        CastToCollider(transform.position, forward, 0f, 0f);
    }


    /// <summary>
    /// A hit places the item at the hit point. A miss moves it minDistance along the ray only when
    /// minDistance is positive; otherwise the item stays put.
    /// </summary>
    public void CastToCollider(Vector3 fromPos, Vector3 forward, float minDistance, float maxDistance)
    {
        RaycastHit hit;
        Ray rt = new Ray(fromPos, forward);

        bool isHit = false;
        if (maxDistance > 0)
        {
            isHit = Physics.SphereCast(rt, ColliRadius, out hit, maxDistance);
        }
        else
        {
            isHit = Physics.SphereCast(rt, ColliRadius, out hit);
        }

        if (isHit)
        {
            transform.position = hit.point;

            // go up a hlaf unit no that items are not stuck in the ground
            // in the future, items are typically 3units long.  the middle
            // of the item should be placed at ground level.
            transform.position += (Vector3.up.normalized * .5f);

        }
        else if (minDistance > 0)
        {
            transform.position = fromPos + forward.normalized * minDistance;
            transform.position += (Vector3.up.normalized * .5f);

        }
    }
}
