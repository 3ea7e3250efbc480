// Stand-in for Unity's Transform: local position/rotation/scale in a parent chain, world values and directions computed from them.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentInternal;
        internal readonly List<Transform> children = new List<Transform>();

        Vector3 m_LocalPosition = Vector3.zero;
        Quaternion m_LocalRotation = Quaternion.identity;
        Vector3 m_LocalScale = Vector3.one;

        // Only a GameObject makes its Transform.
        internal Transform()
        {
        }

        // ---- hierarchy ----

        // Setting it keeps the world position, rotation and scale, as in Unity 4.
        public Transform parent
        {
            get { return parentInternal; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (ReferenceEquals(parent, parentInternal))
                return;
            for (Transform p = parent; p != null; p = p.parentInternal)
            {
                if (ReferenceEquals(p, this))
                {
                    Debug.LogError("Cannot make " + name + " a child of its own descendant.");
                    return;
                }
            }
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            Vector3 worldScale = lossyScale;
            SetParentRaw(parent);
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
                Vector3 parentScale = parent != null ? parent.lossyScale : Vector3.one;
                localScale = new Vector3(Divide(worldScale.x, parentScale.x), Divide(worldScale.y, parentScale.y), Divide(worldScale.z, parentScale.z));
            }
            // Only Awake, OnEnable and OnDisable can follow from a parent change here. Unlike
            // Unity, no OnTransformParentChanged or OnTransformChildrenChanged message is sent.
            World.RefreshActive(gameObject);
        }

        // Moves this transform under parent (at the end of its children), keeping the local values.
        internal void SetParentRaw(Transform parent)
        {
            if (parentInternal != null)
                parentInternal.children.Remove(this);
            parentInternal = parent;
            if (parent != null)
                parent.children.Add(this);
            Moved();
        }

        // The colliders on this object and below it have moved: the physics files them anew.
        internal void Moved()
        {
            foreach (Component c in gameObject.components)
            {
                if (c is Collider)
                    Physics.Moved((Collider)c);
            }
            foreach (Transform child in children)
                child.Moved();
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.parentInternal != null)
                    t = t.parentInternal;
                return t;
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }

        // A child by name, or a descendant by path "a/b"; inactive ones too.
        public Transform Find(string name)
        {
            if (name == null)
                return null;
            Transform current = this;
            foreach (string part in name.Split('/'))
            {
                if (part.Length == 0)
                    continue;
                Transform next = null;
                foreach (Transform child in current.children)
                {
                    if (child.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                    return null;
                current = next;
            }
            return current;
        }

        public Transform FindChild(string name)
        {
            return Find(name);
        }

        // ---- local values ----

        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set
            {
                m_LocalPosition = value;
                Moved();
            }
        }

        public Quaternion localRotation
        {
            get { return m_LocalRotation; }
            set
            {
                m_LocalRotation = value;
                Moved();
            }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set
            {
                m_LocalScale = value;
                Moved();
            }
        }

        public Vector3 localEulerAngles
        {
            get { return m_LocalRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        // ---- world values ----

        public Vector3 position
        {
            get { return parentInternal == null ? m_LocalPosition : parentInternal.TransformPoint(m_LocalPosition); }
            set { localPosition = parentInternal == null ? value : parentInternal.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentInternal == null ? m_LocalRotation : parentInternal.rotation * m_LocalRotation; }
            set { localRotation = parentInternal == null ? value : Quaternion.Inverse(parentInternal.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        // The product of the scales up the chain (rotations ignored, as Unity's is approximate too).
        public Vector3 lossyScale
        {
            get
            {
                Vector3 s = m_LocalScale;
                for (Transform p = parentInternal; p != null; p = p.parentInternal)
                    s = Vector3.Scale(s, p.m_LocalScale);
                return s;
            }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
            set { rotation = Quaternion.LookRotation(value); }
        }

        public Vector3 right
        {
            get { return rotation * Vector3.right; }
            set { rotation = Quaternion.FromToRotation(Vector3.right, value); }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
            set { rotation = Quaternion.FromToRotation(Vector3.up, value); }
        }

        // ---- conversions ----

        public Vector3 TransformPoint(Vector3 position)
        {
            Vector3 p = m_LocalPosition + m_LocalRotation * Vector3.Scale(m_LocalScale, position);
            return parentInternal == null ? p : parentInternal.TransformPoint(p);
        }

        public Vector3 InverseTransformPoint(Vector3 position)
        {
            Vector3 p = parentInternal == null ? position : parentInternal.InverseTransformPoint(position);
            Vector3 v = Quaternion.Inverse(m_LocalRotation) * (p - m_LocalPosition);
            return new Vector3(Divide(v.x, m_LocalScale.x), Divide(v.y, m_LocalScale.y), Divide(v.z, m_LocalScale.z));
        }

        public Vector3 TransformDirection(Vector3 direction)
        {
            return rotation * direction;
        }

        public Vector3 InverseTransformDirection(Vector3 direction)
        {
            return Quaternion.Inverse(rotation) * direction;
        }

        static float Divide(float a, float b)
        {
            return b == 0f ? 0f : a / b;
        }

        // ---- movement ----

        public void Translate(Vector3 translation)
        {
            Translate(translation, Space.Self);
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            if (relativeTo == Space.World)
                position += translation;
            else
                position += TransformDirection(translation);
        }

        public void Rotate(Vector3 eulerAngles)
        {
            Rotate(eulerAngles, Space.Self);
        }

        public void Rotate(Vector3 eulerAngles, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulerAngles);
            if (relativeTo == Space.Self)
                localRotation = m_LocalRotation * q;
            else
                rotation = q * rotation;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);
        }

        // Turns position and rotation by angle degrees about the world axis through point.
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        public void LookAt(Transform target)
        {
            if (target != null)
                LookAt(target.position, Vector3.up);
        }

        public void LookAt(Vector3 worldPosition)
        {
            LookAt(worldPosition, Vector3.up);
        }

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 direction = worldPosition - position;
            if (direction.sqrMagnitude > 0f)
                rotation = Quaternion.LookRotation(direction, worldUp);
        }
    }
}
