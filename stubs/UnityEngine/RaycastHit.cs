// Stand-in for Unity's RaycastHit: the point where a ray (or sphere cast) met a collider.
namespace UnityEngine
{
    public struct RaycastHit
    {
        Vector3 m_Point;

        internal RaycastHit(Vector3 point)
        {
            m_Point = point;
        }

        public Vector3 point { get { return m_Point; } set { m_Point = value; } }
    }
}
