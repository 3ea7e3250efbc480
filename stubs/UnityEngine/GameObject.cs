// Stand-in for Unity's GameObject: name, tag, layer, activity, components by type or name, Find by name/path/tag, messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool m_ActiveSelf = true;

        // In the running world (false while being built, and for prefab templates).
        internal bool inWorld;
        // A prefab template loaded by Resources: never enters the world.
        internal bool template;
        // The activity last seen by the world; its change drives Awake/OnEnable/OnDisable.
        internal bool wasActive;
        // Kept across scene loads (DontDestroyOnLoad).
        internal bool keptOnLoad;
        internal bool pendingDestroy;

        /// <summary>
        /// Any string can be assigned here, unlike Unity, whose tag setter throws for a tag that is
        /// not defined in the project.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        // An object outside the world (being built or copied); World.Enter brings it in.
        internal GameObject(string name, bool enterWorld)
        {
            this.name = name;
            Transform t = new Transform();
            t.gameObject = this;
            components.Add(t);
            if (enterWorld)
                World.Enter(this);
        }

        public GameObject gameObject { get { return this; } }

        public Transform transform { get { return (Transform)components[0]; } }

        public bool activeSelf { get { return m_ActiveSelf; } }

        // Active itself and every parent active, ignoring whether it is in the world (as a prefab asset sees it).
        internal bool activeInTree
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parentInternal)
                {
                    if (!t.gameObject.m_ActiveSelf)
                        return false;
                }
                return true;
            }
        }

        public bool activeInHierarchy { get { return inWorld && !destroyed && activeInTree; } }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value)
                return;
            m_ActiveSelf = value;
            World.RefreshActive(this);
        }

        internal void SetActiveQuietly(bool value)
        {
            m_ActiveSelf = value;
        }

        // ---- components ----

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c))
                    return c;
            }
            return null;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        // Depth first, this object first; only active objects unless includeInactive.
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInTree)
                return null;
            return FindInChildren(this, type, includeInactive);
        }

        static Component FindInChildren(GameObject go, Type type, bool includeInactive)
        {
            if (!includeInactive && !go.activeSelf)
                return null;
            Component c = go.GetComponent(type);
            if (c != null)
                return c;
            foreach (Transform child in go.transform.children)
            {
                c = FindInChildren(child.gameObject, type, includeInactive);
                if (c != null)
                    return c;
            }
            return null;
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            return (T)GetComponentInChildren(typeof(T), false);
        }

        public Component[] GetComponentsInChildren(Type type)
        {
            return GetComponentsInChildren(type, false);
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> found = new List<Component>();
            if (includeInactive || activeInTree)
                CollectInChildren(this, type, includeInactive, found);
            return found.ToArray();
        }

        static void CollectInChildren(GameObject go, Type type, bool includeInactive, List<Component> found)
        {
            if (!includeInactive && !go.activeSelf)
                return;
            foreach (Component c in go.components)
            {
                if (type.IsInstanceOfType(c))
                    found.Add(c);
            }
            foreach (Transform child in go.transform.children)
                CollectInChildren(child.gameObject, type, includeInactive, found);
        }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
        {
            return ToTyped<T>(GetComponentsInChildren(typeof(T), includeInactive));
        }

        internal static T[] ToTyped<T>(Component[] found) where T : Component
        {
            T[] result = new T[found.Length];
            for (int i = 0; i < found.Length; i++)
                result[i] = (T)found[i];
            return result;
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
            {
                Debug.LogError("AddComponent: " + componentType + " is not a component type.");
                return null;
            }
            if (componentType == typeof(Transform))
                return transform;
            Component c = Attach(componentType);
            World.ComponentAdded(c);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        // Unity 4: AddComponent("Rigidbody"), a class of the engine or of the scripts by name.
        public Component AddComponent(string className)
        {
            Type type = TypeFinder.FindComponent(className);
            if (type == null)
            {
                Debug.LogError("AddComponent: no component class named " + className);
                return null;
            }
            return AddComponent(type);
        }

        // Creates the component and puts it on this object, without any callback.
        internal Component Attach(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        // ---- shortcuts of Unity 4 ----

        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

        // ---- messages ----

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = World.Deliver(this, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // ---- finding ----

        // By name, or by path ("a/b"; "/a/b" starts at a root); active objects only.
        public static GameObject Find(string name)
        {
            if (name == null)
                return null;
            if (name.IndexOf('/') < 0)
            {
                foreach (GameObject go in World.LiveObjects())
                {
                    if (go.name == name && go.activeInHierarchy)
                        return go;
                }
                return null;
            }
            bool fromRoot = name.StartsWith("/");
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            string rest = slash < 0 ? "" : path.Substring(slash + 1);
            foreach (GameObject go in World.LiveObjects())
            {
                if (go.name != first || !go.activeInHierarchy)
                    continue;
                if (fromRoot && go.transform.parentInternal != null)
                    continue;
                Transform found = rest.Length == 0 ? go.transform : go.transform.Find(rest);
                if (found != null && found.gameObject.activeInHierarchy)
                    return found.gameObject;
            }
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            return FindGameObjectWithTag(tag);
        }

        /// <summary>
        /// A tag that is not defined gives null here, and an empty array from
        /// FindGameObjectsWithTag, unlike Unity, which throws in both cases.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in World.LiveObjects())
            {
                if (go.tag == tag && go.activeInHierarchy)
                    return go;
            }
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in World.LiveObjects())
            {
                if (go.tag == tag && go.activeInHierarchy)
                    found.Add(go);
            }
            return found.ToArray();
        }
    }
}
