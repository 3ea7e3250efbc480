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

        public WheelCollider()
        {
        }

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
    }
}
