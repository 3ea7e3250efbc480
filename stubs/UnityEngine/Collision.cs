// Stand-in for Unity's Collision: what OnCollisionEnter/Exit receive about the other collider.
namespace UnityEngine
{
    public class Collision
    {
        readonly Collider m_Collider;
        readonly Rigidbody m_Rigidbody;
        readonly Vector3 m_RelativeVelocity;

        internal Collision(Collider self, Collider other)
        {
            m_Collider = other;
            m_Rigidbody = other.attachedRigidbody;
            Rigidbody own = self.attachedRigidbody;
            Vector3 otherVelocity = m_Rigidbody != null ? m_Rigidbody.velocity : Vector3.zero;
            Vector3 ownVelocity = own != null ? own.velocity : Vector3.zero;
            m_RelativeVelocity = otherVelocity - ownVelocity;
        }

        public Collider collider { get { return m_Collider; } }
        public Rigidbody rigidbody { get { return m_Rigidbody; } }
        public Transform transform { get { return m_Rigidbody != null ? m_Rigidbody.transform : m_Collider.transform; } }
        public GameObject gameObject { get { return m_Rigidbody != null ? m_Rigidbody.gameObject : m_Collider.gameObject; } }
        public Vector3 relativeVelocity { get { return m_RelativeVelocity; } }
    }
}
