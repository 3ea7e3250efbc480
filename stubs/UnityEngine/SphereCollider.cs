// Stand-in for Unity's SphereCollider: a ball of some radius about a local centre, scaled by the largest scale axis.
namespace UnityEngine
{
    public class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;

        internal Vector3 WorldCenter { get { return transform.TransformPoint(center); } }

        internal float WorldRadius
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
            }
        }

        internal override Bounds ComputeBounds()
        {
            return new Bounds(WorldCenter, Vector3.one * (WorldRadius * 2f));
        }

        internal override bool Cast(Vector3 origin, Vector3 direction, float radius, float maxDistance, out float distance, out Vector3 normal)
        {
            Vector3 c = WorldCenter;
            float r = WorldRadius + radius;
            distance = 0f;
            normal = Vector3.zero;
            Vector3 oc = origin - c;
            float b = Vector3.Dot(oc, direction);
            float cc = oc.sqrMagnitude - r * r;
            if (cc <= 0f)
                return false;
            float disc = b * b - cc;
            if (b > 0f || disc < 0f)
                return false;
            float t = -b - Mathf.Sqrt(disc);
            if (t > maxDistance)
                return false;
            distance = t;
            normal = (origin + direction * t - c).normalized;
            return true;
        }

        internal override Vector3 ClosestPoint(Vector3 point)
        {
            Vector3 c = WorldCenter;
            Vector3 d = point - c;
            float r = WorldRadius;
            return d.magnitude <= r ? point : c + d.normalized * r;
        }
    }
}
