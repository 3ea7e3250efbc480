// Stand-in for Unity's Collider: a shape with world bounds; the base of the box, sphere and wheel colliders.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        // Where the physics filed it (see Physics): its world box then, the cells it lies in, and whether it has moved since.
        [NonSerialized] internal Bounds filedBounds;
        [NonSerialized] internal bool filed;
        [NonSerialized] internal bool moved;
        [NonSerialized] internal int cellX0, cellZ0, cellX1, cellZ1;
        [NonSerialized] internal int lastQuery;

        // The world-space box around the shape; a plain collider is a point at its position.
        public Bounds bounds { get { return ComputeBounds(); } }

        internal virtual Bounds ComputeBounds()
        {
            return new Bounds(transform.position, Vector3.zero);
        }

        // The rigidbody on this object or the nearest parent.
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody body = t.gameObject.GetComponent<Rigidbody>();
                    if (body != null)
                        return body;
                }
                return null;
            }
        }

        // The distance along a ray (direction normalized) to where a sphere of that radius first touches this shape, as filed.
        internal virtual bool Cast(Vector3 origin, Vector3 direction, float radius, float maxDistance, out float distance, out Vector3 normal)
        {
            Bounds b = filedBounds;
            b.extents += Vector3.one * radius;
            return Physics.RayBox(origin, direction, b, maxDistance, out distance, out normal);
        }

        // The point of this shape, as filed, nearest to a world point.
        internal virtual Vector3 ClosestPoint(Vector3 point)
        {
            Bounds b = filedBounds;
            Vector3 lo = b.min, hi = b.max;
            return new Vector3(Mathf.Clamp(point.x, lo.x, hi.x), Mathf.Clamp(point.y, lo.y, hi.y), Mathf.Clamp(point.z, lo.z, hi.z));
        }
    }
}
