// Stand-in for Unity's Rigidbody: moved by its velocity each fixed step; forces change the velocity; no gravity, no collision response.
using System;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public float drag;
        public float angularDrag = 0.05f;
        public float mass = 1f;
        public bool isKinematic;
        public bool useGravity = true;
        public float maxAngularVelocity = 7f;
        public Vector3 centerOfMass;

        // Forces added since the last fixed step.
        [NonSerialized] Vector3 force;

        public Vector3 worldCenterOfMass { get { return transform.TransformPoint(centerOfMass); } }

        public void AddForce(Vector3 force)
        {
            this.force += force;
        }

        public void AddForce(float x, float y, float z)
        {
            AddForce(new Vector3(x, y, z));
        }

        // The velocity of a world point moving with this body.
        public Vector3 GetPointVelocity(Vector3 worldPoint)
        {
            return velocity + Vector3.Cross(angularVelocity, worldPoint - worldCenterOfMass);
        }

        internal void Simulate(float dt)
        {
            if (isKinematic)
            {
                force = Vector3.zero;
                return;
            }
            float m = mass > 0f ? mass : 1f;
            velocity += force / m * dt;
            velocity *= Mathf.Clamp01(1f - drag * dt);
            angularVelocity *= Mathf.Clamp01(1f - angularDrag * dt);
            if (angularVelocity.magnitude > maxAngularVelocity)
                angularVelocity = angularVelocity.normalized * maxAngularVelocity;
            force = Vector3.zero;

            transform.position += velocity * dt;
            float turn = angularVelocity.magnitude * dt * Mathf.Rad2Deg;
            if (turn > 0f)
                transform.rotation = Quaternion.AngleAxis(turn, angularVelocity) * transform.rotation;
        }
    }
}
