// Stand-in for Unity's WheelCollider, WheelHit, WheelFrictionCurve and JointSpring: hold the wheel's settings; no wheel physics, so it never touches ground.
namespace UnityEngine
{
    public class WheelCollider : Collider
    {
        public float radius = 0.5f;
        public float suspensionDistance = 0.1f;
        public JointSpring suspensionSpring;
        public WheelFrictionCurve forwardFriction;
        public WheelFrictionCurve sidewaysFriction;
        public float motorTorque;
        public float brakeTorque;
        public float steerAngle;

        public WheelCollider()
        {
        }

        public float rpm { get { return 0f; } }
        public bool isGrounded { get { return false; } }

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit();
            return false;
        }
    }

    public struct WheelHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float force { get; set; }
        public Collider collider { get; set; }
    }

    public struct WheelFrictionCurve
    {
        public float extremumSlip { get; set; }
        public float extremumValue { get; set; }
        public float asymptoteSlip { get; set; }
        public float asymptoteValue { get; set; }
        public float stiffness { get; set; }
    }

    public struct JointSpring
    {
        public float spring;
        public float damper;
        public float targetPosition;
    }
}
