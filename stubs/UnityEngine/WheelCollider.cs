// Stand-in for Unity's WheelCollider, WheelHit, WheelFrictionCurve and JointSpring: hold the wheel's settings; the wheel touches ground when a collider lies below it within its radius and suspension; no wheel forces.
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

        public bool isGrounded
        {
            get
            {
                WheelHit hit;
                return GetGroundHit(out hit);
            }
        }

        // The ground under the wheel: the first collider straight below its centre, within radius and suspension.
        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit();
            RaycastHit ground;
            if (!enabled || !gameObject.activeInHierarchy || !Physics.Raycast(transform.position, -transform.up, out ground, radius + suspensionDistance))
                return false;
            hit.point = ground.point;
            return true;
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
