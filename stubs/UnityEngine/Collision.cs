// Stand-in for Unity's Collision: what OnCollisionEnter/Exit receive about the other collider.
namespace UnityEngine
{
    public class Collision
    {
        readonly Collider m_Collider;

        internal Collision(Collider other)
        {
            m_Collider = other;
        }

        public Collider collider { get { return m_Collider; } }
    }
}
