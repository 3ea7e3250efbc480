// Part of the engine stand-in: the world of live objects and the frame loop that plays Unity's part (callbacks, coroutines, invokes, destroys, scene loads).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class World
    {
        static string dataPath = Path.Combine(AppContext.BaseDirectory, "Assets");
        static readonly List<Exception> errors = new List<Exception>();

        // Every live object of the world, in creation order (prefab templates are not here).
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeCall> invokes = new List<InvokeCall>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static string pendingScene;
        static readonly List<AsyncOperation> pendingOperations = new List<AsyncOperation>();

        // Counts the phases of the frame loop, so that nothing waiting runs twice in one phase.
        static int phase;

        class InvokeCall
        {
            public MonoBehaviour target;
            public string method;
            public float due;
            public float repeatRate;
            public int lastPhase;
        }

        enum CoroutinePhase { Frame, Fixed, EndOfFrame }

        // ---- outside API ----

        // The folder holding Resources/ and Scenes/.
        public static string DataPath
        {
            get { return dataPath; }
            set { dataPath = value; }
        }

        public static bool QuitRequested { get; internal set; }

        // Exceptions thrown by script callbacks; each is also written to stderr, and the frame goes on.
        public static List<Exception> Errors { get { return errors; } }

        public static List<GameObject> Roots
        {
            get { return objects.Where(go => !go.destroyed && go.transform.parentInternal == null).ToList(); }
        }

        public static void RunFrames(int n)
        {
            for (int i = 0; i < n; i++)
                Step();
        }

        public static void RunSeconds(float seconds)
        {
            RunFrames((int)Math.Ceiling(seconds * 30.0 - 1e-4));
        }

        // One frame.
        public static void Step()
        {
            if (pendingScene != null)
            {
                string name = pendingScene;
                AsyncOperation[] operations = pendingOperations.ToArray();
                pendingScene = null;
                pendingOperations.Clear();
                LoadScene(name);
                foreach (AsyncOperation operation in operations)
                    operation.Finish();
            }

            Time.BeginFrame();
            RunStarts();
            while (Time.BeginFixedStep())
            {
                try
                {
                    RunCallbacks("FixedUpdate");
                    Physics.Simulate(Time.fixedDeltaTime);
                    RunCoroutines(CoroutinePhase.Fixed);
                }
                finally
                {
                    Time.EndFixedStep();
                }
            }
            // A frame calls only Start, FixedUpdate, Update and LateUpdate by name. OnGUI and the
            // rendering callbacks that Unity also sends are never called.
            RunCallbacks("Update");
            RunCoroutines(CoroutinePhase.Frame);
            RunInvokes();
            RunCallbacks("LateUpdate");
            RunCoroutines(CoroutinePhase.EndOfFrame);
            ProcessDestroys();
            Input.EndFrame();
        }

        // Destroys every object and forgets all pending work; game time starts again at 0.
        public static void Reset()
        {
            for (int pass = 0; pass < 10 && objects.Count > 0; pass++)
            {
                foreach (GameObject root in Roots)
                    DestroyNow(root);
                foreach (GameObject go in objects.ToArray())
                    DestroyNow(go);
            }
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            frameScripts.Clear();
            destroyQueue.Clear();
            pendingScene = null;
            pendingOperations.Clear();
            Physics.Reset();
            Resources.ClearCache();
            Input.Reset();
            Time.Reset();
            Application.loadedLevelName = "";
            QuitRequested = false;
            errors.Clear();
        }

        // Builds Scenes/<name>.json now, after destroying every root not kept by DontDestroyOnLoad.
        public static void LoadScene(string name)
        {
            string path = ScenePath(name);
            // A missing scene throws here, before any root is destroyed. A load requested through
            // Step lets that exception leave the frame, whereas Unity logs an error and carries
            // on.
            if (!File.Exists(path))
                throw new FileNotFoundException("There is no scene " + name + ".", path);
            foreach (GameObject root in Roots)
            {
                if (!root.keptOnLoad)
                    DestroyNow(root);
            }
            Application.loadedLevelName = name;
            SceneData.BuildScene(File.ReadAllText(path), "Scenes/" + name + ".json");
        }

        internal static string ScenePath(string name)
        {
            return Path.Combine(DataPath, "Scenes", name + ".json");
        }

        internal static void RequestScene(string name, AsyncOperation operation)
        {
            pendingScene = name;
            if (operation != null)
                pendingOperations.Add(operation);
        }

        // ---- the objects ----

        internal static List<GameObject> LiveObjects()
        {
            return objects;
        }

        // Brings a tree built or copied outside the world in, then wakes what is active.
        internal static void Enter(GameObject root)
        {
            AddTree(root);
            RefreshActive(root);
        }

        static void AddTree(GameObject go)
        {
            if (!go.inWorld)
            {
                go.inWorld = true;
                objects.Add(go);
                foreach (Component c in go.components)
                    Physics.Entered(c);
            }
            foreach (Transform child in go.transform.children)
                AddTree(child.gameObject);
        }

        // Compares each object's activity with what the world last saw: Awake/OnEnable or OnDisable as it changed.
        internal static void RefreshActive(GameObject go)
        {
            if (!go.inWorld || go.destroyed)
                return;
            bool now = go.activeInHierarchy;
            if (now != go.wasActive)
            {
                go.wasActive = now;
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null)
                        continue;
                    if (now)
                    {
                        if (!go.wasActive)
                            break;
                        Awaken(mb);
                    }
                    else
                    {
                        Disable(mb);
                    }
                }
                if (!now)
                    StopCoroutinesOn(go);
            }
            foreach (Transform child in go.transform.children.ToArray())
                RefreshActive(child.gameObject);
        }

        static void Awaken(MonoBehaviour mb)
        {
            if (mb.destroyed)
                return;
            if (!mb.awoken)
            {
                mb.awoken = true;
                Call(mb, CallbacksOf(mb.GetType()).Get("Awake"));
            }
            if (mb.m_Enabled && !mb.enableCalled && !mb.destroyed && mb.gameObject.wasActive)
            {
                mb.enableCalled = true;
                Call(mb, CallbacksOf(mb.GetType()).Get("OnEnable"));
            }
        }

        static void Disable(MonoBehaviour mb)
        {
            if (!mb.enableCalled)
                return;
            mb.enableCalled = false;
            Call(mb, CallbacksOf(mb.GetType()).Get("OnDisable"));
        }

        internal static void ComponentAdded(Component c)
        {
            if (c.gameObject.inWorld)
                Physics.Entered(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && c.gameObject.wasActive)
                Awaken(mb);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || mb.destroyed || !mb.gameObject.wasActive)
                return;
            if (mb.m_Enabled)
                Awaken(mb);
            else
                Disable(mb);
        }

        // ---- destroying ----

        internal static void ScheduleDestroy(Object obj)
        {
            if (Object.IsNull(obj))
                return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                if (go.pendingDestroy)
                    return;
                go.pendingDestroy = true;
            }
            destroyQueue.Add(obj);
        }

        static void ProcessDestroys()
        {
            for (int pass = 0; pass < 100 && destroyQueue.Count > 0; pass++)
            {
                Object[] batch = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (Object o in batch)
                    DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object o)
        {
            if (Object.IsNull(o))
                return;
            GameObject go = o as GameObject;
            Component component = o as Component;
            if (go != null)
            {
                if (go.template)
                {
                    Debug.LogError("Destroying assets is not permitted to avoid data loss (" + go.name + ").");
                    return;
                }
                DestroyTree(go);
                go.transform.SetParentRaw(null);
            }
            else if (component is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            }
            else if (component != null)
            {
                if (component.gameObject.template)
                {
                    Debug.LogError("Destroying assets is not permitted to avoid data loss (" + component.name + ").");
                    return;
                }
                DestroyComponent(component);
                component.gameObject.components.Remove(component);
            }
            else
            {
                o.destroyed = true;
            }
        }

        static void DestroyTree(GameObject go)
        {
            if (go.destroyed)
                return;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null)
                    Disable(mb);
            }
            foreach (Component c in go.components.ToArray())
                DestroyComponent(c);
            go.wasActive = false;
            go.destroyed = true;
            objects.Remove(go);
            foreach (Transform child in go.transform.children.ToArray())
                DestroyTree(child.gameObject);
        }

        static void DestroyComponent(Component c)
        {
            if (c.destroyed)
                return;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                Disable(mb);
                if (mb.awoken)
                    Call(mb, CallbacksOf(mb.GetType()).Get("OnDestroy"));
                CancelInvokes(mb, null);
                StopCoroutines(mb, null);
            }
            c.destroyed = true;
            if (c is Collider)
                Physics.Moved((Collider)c);
        }

        // ---- callbacks ----

        class Callbacks
        {
            readonly Type type;
            readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

            public Callbacks(Type type)
            {
                this.type = type;
            }

            // The parameterless method of that name, of any access, declared in the class or a base.
            public MethodInfo Get(string name)
            {
                MethodInfo m;
                if (!methods.TryGetValue(name, out m))
                {
                    m = FindMethod(type, name, 0);
                    methods[name] = m;
                }
                return m;
            }
        }

        static readonly Dictionary<Type, Callbacks> callbacks = new Dictionary<Type, Callbacks>();
        static readonly Dictionary<string, List<MethodInfo>> messageMethods = new Dictionary<string, List<MethodInfo>>();

        static Callbacks CallbacksOf(Type type)
        {
            Callbacks c;
            if (!callbacks.TryGetValue(type, out c))
            {
                c = new Callbacks(type);
                callbacks[type] = c;
            }
            return c;
        }

        static MethodInfo FindMethod(Type type, string name, int parameterCount)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == parameterCount)
                        return m;
                }
            }
            return null;
        }

        // The methods a message of that name can reach (no or one parameter), the most derived first.
        static List<MethodInfo> MessageMethods(Type type, string name)
        {
            string key = type.AssemblyQualifiedName + "|" + name;
            List<MethodInfo> found;
            if (!messageMethods.TryGetValue(key, out found))
            {
                found = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1)
                            found.Add(m);
                    }
                }
                messageMethods[key] = found;
            }
            return found;
        }

        // With a value: a one-parameter method that takes it, else a parameterless one; without: the other way round.
        internal static MethodInfo FindMessageMethod(Type type, string name, object value, bool hasValue)
        {
            MethodInfo withParameter = null;
            MethodInfo without = null;
            foreach (MethodInfo m in MessageMethods(type, name))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0)
                {
                    if (without == null)
                        without = m;
                }
                else if (withParameter == null && (value == null ? !ps[0].ParameterType.IsValueType || !hasValue : ps[0].ParameterType.IsInstanceOfType(value)))
                {
                    withParameter = m;
                }
            }
            if (hasValue)
                return withParameter ?? without;
            return without ?? withParameter;
        }

        internal static MethodInfo FindMessageMethod(Type type, string name, bool hasValue)
        {
            return FindMessageMethod(type, name, null, hasValue);
        }

        static object[] ArgumentsFor(MethodInfo m, object value)
        {
            ParameterInfo[] ps = m.GetParameters();
            if (ps.Length == 0)
                return new object[0];
            if (value == null && ps[0].ParameterType.IsValueType)
                return new object[] { Activator.CreateInstance(ps[0].ParameterType) };
            return new object[] { value };
        }

        // Calls a script method; an exception is reported as Unity's console would and the frame goes on.
        static object Call(MonoBehaviour mb, MethodInfo m, params object[] args)
        {
            if (m == null)
                return null;
            try
            {
                return m.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                ReportError(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                ReportError(e);
            }
            return null;
        }

        internal static void ReportError(Exception e)
        {
            Console.Error.WriteLine(e.GetType().FullName + ": " + e.Message);
            Console.Error.WriteLine(e.StackTrace);
            errors.Add(e);
        }

        // SendMessage: the named method on every enabled script of an active object; true if any had it.
        internal static bool Deliver(GameObject go, string methodName, object value)
        {
            // Disabled scripts are skipped here, unlike Unity's SendMessage, which also calls the
            // method on a disabled script of an active object.
            return Deliver(go, methodName, value, value != null, true);
        }

        // Physics messages also reach disabled scripts, as in Unity.
        internal static bool Deliver(GameObject go, string methodName, object value, bool hasValue, bool enabledOnly)
        {
            if (Object.IsNull(go) || !go.activeInHierarchy)
                return false;
            bool received = false;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.destroyed || (enabledOnly && !mb.m_Enabled))
                    continue;
                MethodInfo m = FindMessageMethod(mb.GetType(), methodName, value, hasValue);
                if (m == null)
                    continue;
                received = true;
                object result = Call(mb, m, ArgumentsFor(m, value));
                IEnumerator routine = result as IEnumerator;
                if (routine != null && go.activeInHierarchy)
                    StartCoroutine(mb, routine, null);
            }
            return received;
        }

        // Every script of the world's objects, active or not.
        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in objects)
            {
                foreach (Component c in go.components)
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null)
                        list.Add(mb);
                }
            }
            return list;
        }

        static bool Running(MonoBehaviour mb)
        {
            return !mb.destroyed && mb.m_Enabled && mb.gameObject.activeInHierarchy;
        }

        // The scripts as the frame's starts left them: one made later in the frame has not started, so no callback reaches it.
        static List<MonoBehaviour> frameScripts = new List<MonoBehaviour>();

        // Start, once, for every enabled script on an active object that has not started.
        static void RunStarts()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                bool any = false;
                frameScripts = Behaviours();
                foreach (MonoBehaviour mb in frameScripts)
                {
                    if (mb.started || !mb.awoken || !Running(mb))
                        continue;
                    mb.started = true;
                    any = true;
                    IEnumerator routine = Call(mb, CallbacksOf(mb.GetType()).Get("Start")) as IEnumerator;
                    if (routine != null && Running(mb))
                        StartCoroutine(mb, routine, null);
                }
                if (!any)
                    return;
            }
            frameScripts = Behaviours();
        }

        static void RunCallbacks(string name)
        {
            foreach (MonoBehaviour mb in frameScripts)
            {
                MethodInfo m = CallbacksOf(mb.GetType()).Get(name);
                if (m != null && mb.started && Running(mb))
                    Call(mb, m);
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null)
            {
                Debug.LogError("StartCoroutine: the routine is null.");
                return null;
            }
            if (owner.destroyed || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(owner, routine, methodName);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        // Runs the coroutine to its next wait; nested IEnumerators run inside it.
        static void Advance(Coroutine co)
        {
            while (!co.finished)
            {
                IEnumerator top = co.stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    ReportError(e);
                    Finish(co);
                    return;
                }
                if (co.finished)
                    return;
                if (!moved)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0)
                    {
                        Finish(co);
                        ResumeWaitersOf(co);
                    }
                    continue;
                }
                object yielded = top.Current;
                IEnumerator nested = yielded as IEnumerator;
                if (nested != null)
                {
                    co.stack.Push(nested);
                    continue;
                }
                Coroutine other = yielded as Coroutine;
                if (other != null && other.finished)
                    continue;
                co.waitFor = yielded;
                co.waitFrame = Time.frameCount;
                co.waitPhase = phase;
                WaitForSeconds seconds = yielded as WaitForSeconds;
                if (seconds != null)
                    co.waitUntil = Time.time + seconds.seconds;
                return;
            }
        }

        static bool Ready(Coroutine co, CoroutinePhase when)
        {
            if (co.waitPhase >= phase)
                return false;
            object w = co.waitFor;
            if (w is WaitForEndOfFrame)
                return when == CoroutinePhase.EndOfFrame;
            if (w is WaitForFixedUpdate)
                return when == CoroutinePhase.Fixed;
            if (when != CoroutinePhase.Frame)
                return false;
            if (w is WaitForSeconds)
                return Due(co.waitUntil) && Time.frameCount > co.waitFrame;
            if (w is AsyncOperation)
                return ((AsyncOperation)w).isDone;
            if (w is Coroutine)
                return ((Coroutine)w).finished;
            return Time.frameCount > co.waitFrame;
        }

        static void RunCoroutines(CoroutinePhase when)
        {
            phase++;
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (!co.finished && Ready(co, when))
                    Advance(co);
            }
        }

        // A coroutine that yielded this one goes on in the same frame, as in Unity.
        static void ResumeWaitersOf(Coroutine done)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (!co.finished && ReferenceEquals(co.waitFor, done))
                    Advance(co);
            }
        }

        static void Finish(Coroutine co)
        {
            co.finished = true;
            coroutines.Remove(co);
        }

        internal static void StopCoroutines(MonoBehaviour owner, string methodName)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (ReferenceEquals(co.owner, owner) && (methodName == null || co.methodName == methodName))
                    Finish(co);
            }
        }

        static void StopCoroutinesOn(GameObject go)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (ReferenceEquals(co.owner.m_GameObject, go))
                    Finish(co);
            }
        }

        // Game time has reached t (allowing for the rounding of summed frame times).
        static bool Due(float t)
        {
            return Time.time >= t - 1e-4f;
        }

        // ---- invokes ----

        internal static void AddInvoke(MonoBehaviour target, string methodName, float time, float repeatRate)
        {
            if (target.destroyed)
                return;
            invokes.Add(new InvokeCall { target = target, method = methodName, due = Time.time + time, repeatRate = repeatRate, lastPhase = phase });
        }

        internal static void CancelInvokes(MonoBehaviour target, string methodName)
        {
            invokes.RemoveAll(i => ReferenceEquals(i.target, target) && (methodName == null || i.method == methodName));
        }

        internal static bool IsInvoking(MonoBehaviour target, string methodName)
        {
            return invokes.Any(i => ReferenceEquals(i.target, target) && (methodName == null || i.method == methodName));
        }

        // Calls that are due, earliest first; each at most once a frame.
        static void RunInvokes()
        {
            phase++;
            foreach (InvokeCall call in invokes.OrderBy(i => i.due).ToArray())
            {
                if (!invokes.Contains(call) || !Due(call.due) || call.lastPhase >= phase)
                    continue;
                call.lastPhase = phase;
                if (call.repeatRate < 0f)
                    invokes.Remove(call);
                else
                    call.due += call.repeatRate;
                MethodInfo m = FindMethod(call.target.GetType(), call.method, 0);
                if (m == null)
                {
                    Debug.LogError("Trying to Invoke method: " + call.target.GetType().Name + "." + call.method + " couldn't be called.");
                    continue;
                }
                Call(call.target, m);
            }
        }
    }
}
