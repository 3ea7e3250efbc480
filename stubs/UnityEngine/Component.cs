// Stand-in for Unity's Component: a part of one GameObject; reaches its object, siblings and children.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject
        {
            get { return m_GameObject; }
            internal set { m_GameObject = value; }
        }

        public Transform transform { get { return m_GameObject.transform; } }

        internal override string GetName() { return m_GameObject != null ? m_GameObject.name : base.GetName(); }
        internal override void SetName(string value)
        {
            if (m_GameObject != null)
                m_GameObject.name = value;
            else
                base.SetName(value);
        }

        public string tag
        {
            get { return m_GameObject.tag; }
            set { m_GameObject.tag = value; }
        }

        public T GetComponent<T>() where T : Component { return m_GameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() where T : Component { return m_GameObject.GetComponentInChildren<T>(); }
        public Component[] GetComponentsInChildren(Type type) { return m_GameObject.GetComponentsInChildren(type); }
        public T[] GetComponentsInChildren<T>() where T : Component { return m_GameObject.GetComponentsInChildren<T>(); }

        public Rigidbody rigidbody { get { return m_GameObject.rigidbody; } }
        public Renderer renderer { get { return m_GameObject.renderer; } }
        public Camera camera { get { return m_GameObject.camera; } }
        public ParticleSystem particleSystem { get { return m_GameObject.particleSystem; } }
    }
}
