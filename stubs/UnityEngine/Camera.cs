// Stand-in for Unity's Camera: keeps the values set on it; renders nothing.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        float m_Aspect = -1f;
        float[] m_LayerCullDistances = new float[32];

        public float fieldOfView = 60f;
        public float farClipPlane = 1000f;

        public Camera()
        {
        }

        // The screen's aspect until one is set.
        public float aspect
        {
            get { return m_Aspect > 0f ? m_Aspect : (float)Screen.width / Screen.height; }
            set { m_Aspect = value; }
        }

        public float[] layerCullDistances
        {
            get { return (float[])m_LayerCullDistances.Clone(); }
            set
            {
                if (value == null || value.Length != 32)
                    throw new ArgumentException("Array needs to contain exactly 32 floats for layerCullDistances.");
                m_LayerCullDistances = (float[])value.Clone();
            }
        }
    }
}
