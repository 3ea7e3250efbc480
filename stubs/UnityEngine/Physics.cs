// Stand-in for Unity's Physics: ray and sphere casts and overlaps against collider shapes, filed by the cells of the ground they lie over so that a query meets only those near it; each fixed step moves rigidbodies and sends trigger/collision messages.
using System;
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
            foreach (Collider c in Near(position - Vector3.one * radius, position + Vector3.one * radius))
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0)
                    continue;
                if ((c.ClosestPoint(position) - position).sqrMagnitude <= radius * radius)
                    found.Add(c);
            }
            found.Sort(ByInstanceId);
            return found.ToArray();
        }

        // The nearest collider a sphere of that radius meets along the ray; shapes that hold the origin are not hit, as in Unity.
        static bool Cast(Vector3 origin, Vector3 direction, float radius, float maxDistance, int layerMask, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            Vector3 dir = direction.normalized;
            if (dir.sqrMagnitude == 0f)
                return false;
            Collider hit = null;
            float best = maxDistance;
            // The box the ray sweeps; an axis the ray does not move along stays narrow, however far it reaches.
            Vector3 end = new Vector3(Reach(origin.x, dir.x, maxDistance), Reach(origin.y, dir.y, maxDistance), Reach(origin.z, dir.z, maxDistance));
            Vector3 lo = new Vector3(Mathf.Min(origin.x, end.x), Mathf.Min(origin.y, end.y), Mathf.Min(origin.z, end.z)) - Vector3.one * radius;
            Vector3 hi = new Vector3(Mathf.Max(origin.x, end.x), Mathf.Max(origin.y, end.y), Mathf.Max(origin.z, end.z)) + Vector3.one * radius;
            foreach (Collider c in Near(lo, hi))
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0)
                    continue;
                float distance;
                Vector3 normal;
                if (!c.Cast(origin, dir, radius, best, out distance, out normal))
                    continue;
                // Of two met at one distance, the one made later, as when they are met in the order they were made.
                if (hit != null && distance == best && c.GetInstanceID() < hit.GetInstanceID())
                    continue;
                hit = c;
                best = distance;
                hitInfo = new RaycastHit(origin + dir * distance - normal * radius);
            }
            return hit != null;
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

        static float Reach(float origin, float direction, float distance)
        {
            return direction == 0f ? origin : origin + direction * distance;
        }

        // ---- the colliders of the world, filed by the cells of the ground they lie over ----

        const float CellSize = 8f;
        // A box over more cells a side than this is met by every query, as are queries that reach that far.
        const int WideCells = 64;

        static readonly Dictionary<long, List<Collider>> cells = new Dictionary<long, List<Collider>>();
        static readonly HashSet<Collider> wide = new HashSet<Collider>();
        static readonly HashSet<Collider> all = new HashSet<Collider>();
        static readonly List<Collider> movedColliders = new List<Collider>();
        static int queries;
        // What the last query found (a query's caller is done with it before the next query).
        static readonly List<Collider> found = new List<Collider>();
        static readonly Comparison<Collider> ByInstanceId = (a, b) => a.GetInstanceID().CompareTo(b.GetInstanceID());

        // The world's rigidbodies, in the order they came into it.
        static readonly List<Rigidbody> rigidbodies = new List<Rigidbody>();

        // A component came into the world: a collider is filed, a rigidbody moved each fixed step.
        internal static void Entered(Component c)
        {
            if (c is Collider)
                Moved((Collider)c);
            else if (c is Rigidbody)
                rigidbodies.Add((Rigidbody)c);
        }

        // A collider came into the world, moved or left it: it is filed anew before the next query.
        internal static void Moved(Collider c)
        {
            if (c.moved)
                return;
            c.moved = true;
            movedColliders.Add(c);
        }

        static void FileMoved()
        {
            foreach (Collider c in movedColliders)
            {
                c.moved = false;
                GameObject go = c.gameObject;
                if (c.destroyed || go == null || !go.inWorld)
                {
                    Unfile(c);
                    continue;
                }
                Bounds b = c.ComputeBounds();
                c.filedBounds = b;
                int x0 = Cell(b.min.x), z0 = Cell(b.min.z), x1 = Cell(b.max.x), z1 = Cell(b.max.z);
                if (c.filed && x0 == c.cellX0 && z0 == c.cellZ0 && x1 == c.cellX1 && z1 == c.cellZ1)
                    continue;
                Unfile(c);
                c.filed = true;
                c.cellX0 = x0;
                c.cellZ0 = z0;
                c.cellX1 = x1;
                c.cellZ1 = z1;
                all.Add(c);
                if (x1 - x0 >= WideCells || z1 - z0 >= WideCells)
                {
                    wide.Add(c);
                    continue;
                }
                for (int x = x0; x <= x1; x++)
                {
                    for (int z = z0; z <= z1; z++)
                    {
                        List<Collider> list;
                        if (!cells.TryGetValue(CellKey(x, z), out list))
                            cells[CellKey(x, z)] = list = new List<Collider>();
                        list.Add(c);
                    }
                }
            }
            movedColliders.Clear();
        }

        static void Unfile(Collider c)
        {
            if (!c.filed)
                return;
            c.filed = false;
            all.Remove(c);
            if (wide.Remove(c))
                return;
            for (int x = c.cellX0; x <= c.cellX1; x++)
            {
                for (int z = c.cellZ0; z <= c.cellZ1; z++)
                    cells[CellKey(x, z)].Remove(c);
            }
        }

        static int Cell(float v)
        {
            return (int)Mathf.Clamp(Mathf.Floor(v / CellSize), -1e6f, 1e6f);
        }

        static long CellKey(int x, int z)
        {
            return ((long)x << 32) | (uint)z;
        }

        // The enabled colliders of active objects that may lie in the box from lo to hi.
        static List<Collider> Near(Vector3 lo, Vector3 hi)
        {
            FileMoved();
            queries++;
            found.Clear();
            int x0 = Cell(lo.x), z0 = Cell(lo.z), x1 = Cell(hi.x), z1 = Cell(hi.z);
            if (x1 - x0 >= WideCells || z1 - z0 >= WideCells)
            {
                foreach (Collider c in all)
                    Take(c);
            }
            else
            {
                foreach (Collider c in wide)
                    Take(c);
                for (int x = x0; x <= x1; x++)
                {
                    for (int z = z0; z <= z1; z++)
                    {
                        List<Collider> list;
                        if (cells.TryGetValue(CellKey(x, z), out list))
                        {
                            foreach (Collider c in list)
                                Take(c);
                        }
                    }
                }
            }
            return found;
        }

        static void Take(Collider c)
        {
            if (c.lastQuery == queries)
                return;
            c.lastQuery = queries;
            if (Live(c))
                found.Add(c);
        }

        static bool Live(Collider c)
        {
            return !c.destroyed && c.enabled && c.gameObject.activeInHierarchy;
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
            cells.Clear();
            wide.Clear();
            all.Clear();
            movedColliders.Clear();
            rigidbodies.Clear();
            m_Gravity = new Vector3(0f, -9.81f, 0f);
        }

        internal static void Simulate(float dt)
        {
            rigidbodies.RemoveAll(body => body.destroyed);
            List<Rigidbody> bodies = rigidbodies.FindAll(body => body.gameObject.activeInHierarchy);
            foreach (Rigidbody body in bodies)
                body.Simulate(dt);

            // Each body's colliders against what lies near them.
            FileMoved();
            List<Collider> moving = new List<Collider>();
            foreach (Rigidbody body in bodies)
            {
                foreach (Component c in body.gameObject.GetComponentsInChildren(typeof(Collider)))
                {
                    Collider collider = (Collider)c;
                    if (collider.enabled && ReferenceEquals(collider.attachedRigidbody, body))
                        moving.Add(collider);
                }
            }
            moving.Sort(ByInstanceId);
            Dictionary<long, Contact> now = new Dictionary<long, Contact>(touching.Count);
            List<Collider> met = new List<Collider>();
            foreach (Collider a in moving)
            {
                Rigidbody ra = a.attachedRigidbody;
                met.Clear();
                foreach (Collider b in Near(a.filedBounds.min, a.filedBounds.max))
                {
                    if (!ReferenceEquals(a, b) && a.filedBounds.Intersects(b.filedBounds))
                        met.Add(b);
                }
                met.Sort(ByInstanceId);
                foreach (Collider b in met)
                {
                    Rigidbody rb = b.attachedRigidbody;
                    if (ReferenceEquals(ra, rb))
                        continue;
                    // A pair of two bodies is seen from the side with the smaller id only.
                    if (!ReferenceEquals(rb, null) && b.GetInstanceID() < a.GetInstanceID())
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
                if (Live(pair.Value.a) && Live(pair.Value.b))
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
