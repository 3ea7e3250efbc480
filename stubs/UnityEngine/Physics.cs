// Stand-in for Unity's Physics: ray and sphere casts and overlaps against collider shapes; each fixed step moves rigidbodies and sends trigger/collision messages.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

        static Vector3 m_Gravity = new Vector3(0f, -9.81f, 0f);

        // Held for the scripts that read it; nothing falls.
        public static Vector3 gravity
        {
            get { return m_Gravity; }
            set { m_Gravity = value; }
        }

        // ---- casts ----

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            return Raycast(origin, direction, out hitInfo, distance, DefaultRaycastLayers);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
        {
            return Cast(origin, direction, 0f, distance, layerMask, out hitInfo);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Cast(ray.origin, ray.direction, 0f, Mathf.Infinity, DefaultRaycastLayers, out hitInfo);
        }

        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo)
        {
            return Cast(ray.origin, ray.direction, radius, Mathf.Infinity, DefaultRaycastLayers, out hitInfo);
        }

        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float distance)
        {
            return Cast(ray.origin, ray.direction, radius, distance, DefaultRaycastLayers, out hitInfo);
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            List<Collider> found = new List<Collider>();
            foreach (Collider c in ActiveColliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0)
                    continue;
                if ((c.ClosestPoint(position) - position).sqrMagnitude <= radius * radius)
                    found.Add(c);
            }
            return found.ToArray();
        }

        // The nearest collider a sphere of that radius meets along the ray; shapes that hold the origin are not hit, as in Unity.
        static bool Cast(Vector3 origin, Vector3 direction, float radius, float maxDistance, int layerMask, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            Vector3 dir = direction.normalized;
            if (dir.sqrMagnitude == 0f)
                return false;
            bool any = false;
            float best = maxDistance;
            foreach (Collider c in ActiveColliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0)
                    continue;
                float distance;
                Vector3 normal;
                if (!c.Cast(origin, dir, radius, best, out distance, out normal))
                    continue;
                any = true;
                best = distance;
                hitInfo = new RaycastHit(origin + dir * distance - normal * radius);
            }
            return any;
        }

        // Slab test of a ray against a box; false when the origin is inside it.
        internal static bool RayBox(Vector3 origin, Vector3 direction, Bounds box, float maxDistance, out float distance, out Vector3 normal)
        {
            distance = 0f;
            normal = Vector3.zero;
            if (box.Contains(origin))
                return false;
            Vector3 lo = box.min, hi = box.max;
            float tNear = float.NegativeInfinity, tFar = float.PositiveInfinity;
            int nearAxis = -1;
            for (int axis = 0; axis < 3; axis++)
            {
                float o = axis == 0 ? origin.x : axis == 1 ? origin.y : origin.z;
                float d = axis == 0 ? direction.x : axis == 1 ? direction.y : direction.z;
                float l = axis == 0 ? lo.x : axis == 1 ? lo.y : lo.z;
                float h = axis == 0 ? hi.x : axis == 1 ? hi.y : hi.z;
                if (Mathf.Abs(d) < 1e-8f)
                {
                    if (o < l || o > h)
                        return false;
                    continue;
                }
                float t1 = (l - o) / d, t2 = (h - o) / d;
                if (t1 > t2)
                {
                    float swap = t1;
                    t1 = t2;
                    t2 = swap;
                }
                if (t1 > tNear)
                {
                    tNear = t1;
                    nearAxis = axis;
                }
                if (t2 < tFar)
                    tFar = t2;
                if (tNear > tFar || tFar < 0f)
                    return false;
            }
            if (nearAxis < 0 || tNear < 0f || tNear > maxDistance)
                return false;
            distance = tNear;
            float sign = (nearAxis == 0 ? direction.x : nearAxis == 1 ? direction.y : direction.z) > 0f ? -1f : 1f;
            normal = nearAxis == 0 ? new Vector3(sign, 0f, 0f) : nearAxis == 1 ? new Vector3(0f, sign, 0f) : new Vector3(0f, 0f, sign);
            return true;
        }

        static List<Collider> ActiveColliders()
        {
            List<Collider> found = new List<Collider>();
            foreach (GameObject go in World.LiveObjects())
            {
                if (!go.activeInHierarchy)
                    continue;
                foreach (Component c in go.components)
                {
                    Collider collider = c as Collider;
                    if (collider != null && collider.enabled)
                        found.Add(collider);
                }
            }
            return found;
        }

        // ---- the fixed step ----

        struct Contact
        {
            public Collider a;
            public Collider b;
            public bool trigger;
        }

        // Pairs of colliders touching after the last fixed step, by their instance ids.
        static Dictionary<long, Contact> touching = new Dictionary<long, Contact>();

        internal static void Reset()
        {
            touching.Clear();
            m_Gravity = new Vector3(0f, -9.81f, 0f);
        }

        internal static void Simulate(float dt)
        {
            List<Rigidbody> bodies = new List<Rigidbody>();
            foreach (GameObject go in World.LiveObjects())
            {
                if (!go.activeInHierarchy)
                    continue;
                foreach (Component c in go.components)
                {
                    Rigidbody body = c as Rigidbody;
                    if (body != null)
                        bodies.Add(body);
                }
            }
            foreach (Rigidbody body in bodies)
                body.Simulate(dt);

            List<Collider> colliders = ActiveColliders();
            int count = colliders.Count;
            Bounds[] bounds = new Bounds[count];
            Rigidbody[] attached = new Rigidbody[count];
            for (int i = 0; i < count; i++)
            {
                bounds[i] = colliders[i].bounds;
                attached[i] = colliders[i].attachedRigidbody;
            }
            Dictionary<long, Contact> now = new Dictionary<long, Contact>();
            for (int i = 0; i < count; i++)
            {
                Collider a = colliders[i];
                Rigidbody ra = attached[i];
                if (ReferenceEquals(ra, null))
                    continue;
                for (int j = 0; j < count; j++)
                {
                    Collider b = colliders[j];
                    Rigidbody rb = attached[j];
                    if (i == j || ReferenceEquals(ra, rb))
                        continue;
                    // A pair of two bodies is seen from the side with the smaller id only.
                    if (!ReferenceEquals(rb, null) && b.GetInstanceID() < a.GetInstanceID())
                        continue;
                    if (!bounds[i].Intersects(bounds[j]))
                        continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    // Collisions need a body that is not kinematic.
                    if (!trigger && ra.isKinematic && (ReferenceEquals(rb, null) || rb.isKinematic))
                        continue;
                    now[Key(a, b)] = new Contact { a = a, b = b, trigger = trigger };
                }
            }

            List<Contact> entered = new List<Contact>();
            List<Contact> exited = new List<Contact>();
            foreach (KeyValuePair<long, Contact> pair in now)
            {
                if (!touching.ContainsKey(pair.Key))
                    entered.Add(pair.Value);
            }
            foreach (KeyValuePair<long, Contact> pair in touching)
            {
                if (now.ContainsKey(pair.Key))
                    continue;
                // A collider that was destroyed, disabled or deactivated leaves without a message.
                if (colliders.Contains(pair.Value.a) && colliders.Contains(pair.Value.b))
                    exited.Add(pair.Value);
            }
            touching = now;

            foreach (Contact c in entered)
                Send(c, c.trigger ? "OnTriggerEnter" : "OnCollisionEnter");
            foreach (Contact c in exited)
                Send(c, c.trigger ? "OnTriggerExit" : "OnCollisionExit");
        }

        static long Key(Collider a, Collider b)
        {
            int x = a.GetInstanceID(), y = b.GetInstanceID();
            if (x > y)
            {
                int swap = x;
                x = y;
                y = swap;
            }
            return ((long)x << 32) | (uint)y;
        }

        static void Send(Contact c, string message)
        {
            SendToSide(c.a, c.b, message, c.trigger);
            SendToSide(c.b, c.a, message, c.trigger);
        }

        // To the collider's object and, when the collider is on a child, to its rigidbody's object too.
        static void SendToSide(Collider self, Collider other, string message, bool trigger)
        {
            if (Object.IsNull(self) || Object.IsNull(other))
                return;
            object argument = trigger ? (object)other : new Collision(other);
            GameObject own = self.gameObject;
            World.Deliver(own, message, argument, true, false);
            Rigidbody body = self.attachedRigidbody;
            if (body != null && !ReferenceEquals(body.gameObject, own))
                World.Deliver(body.gameObject, message, argument, true, false);
        }
    }
}
