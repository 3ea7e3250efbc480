// Stand-in for Unity's BoxCollider: a box of some size about a local centre, scaled and turned with its transform.
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        // The axis-aligned world box that holds the turned box.
        internal override Bounds ComputeBounds()
        {
            Vector3 half = Vector3.Scale(size * 0.5f, transform.lossyScale);
            Quaternion r = transform.rotation;
            Vector3 ax = r * new Vector3(half.x, 0f, 0f);
            Vector3 ay = r * new Vector3(0f, half.y, 0f);
            Vector3 az = r * new Vector3(0f, 0f, half.z);
            Vector3 extents = new Vector3(
                Mathf.Abs(ax.x) + Mathf.Abs(ay.x) + Mathf.Abs(az.x),
                Mathf.Abs(ax.y) + Mathf.Abs(ay.y) + Mathf.Abs(az.y),
                Mathf.Abs(ax.z) + Mathf.Abs(ay.z) + Mathf.Abs(az.z));
            return new Bounds(transform.TransformPoint(center), extents * 2f);
        }
    }
}
