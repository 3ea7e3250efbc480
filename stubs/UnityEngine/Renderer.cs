// Stand-in for Unity's Renderer: keeps its materials and size; draws nothing.
namespace UnityEngine
{
    public class Renderer : Component
    {
        Material m_Material;
        // Not copied by Instantiate: a copy makes its own instance again.
        [System.NonSerialized] bool m_HasInstance;

        // The world size of what this renderer would draw; there are no meshes, so it comes from the data (default none).
        public Vector3 meshSize;

        public Renderer()
        {
        }

        public Material sharedMaterial
        {
            get { return m_Material; }
            set
            {
                m_Material = value;
                m_HasInstance = false;
            }
        }

        // The renderer's own copy of its material, made on first use, as Unity does.
        public Material material
        {
            get
            {
                if (!m_HasInstance)
                {
                    Material instance = m_Material != null ? new Material(m_Material) : new Material();
                    instance.name = (m_Material != null ? m_Material.name : "Default-Diffuse") + " (Instance)";
                    m_Material = instance;
                    m_HasInstance = true;
                }
                return m_Material;
            }
            set
            {
                m_Material = value;
                m_HasInstance = true;
            }
        }

        public Bounds bounds
        {
            get { return new Bounds(transform.position, meshSize); }
        }
    }
}
