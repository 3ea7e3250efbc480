// Stand-in for Unity's MonoBehaviour: the base of scripts; Invoke by game time and coroutines, run by World's frame loop.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        // Life cycle as the world has driven it so far.
        internal bool awoken;
        internal bool enableCalled;
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            World.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            World.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke()
        {
            World.CancelInvokes(this, null);
        }

        public void CancelInvoke(string methodName)
        {
            World.CancelInvokes(this, methodName);
        }

        public bool IsInvoking(string methodName)
        {
            return World.IsInvoking(this, methodName);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return World.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        // The named method (returning IEnumerator, with no or one parameter) as a coroutine that StopCoroutine(name) can stop.
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo method = World.FindMessageMethod(GetType(), methodName, value, value != null);
            if (method == null || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object[] args = method.GetParameters().Length == 0 ? new object[0] : new object[] { value };
            IEnumerator routine;
            try
            {
                routine = (IEnumerator)method.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                World.ReportError(e.InnerException ?? e);
                return null;
            }
            return World.StartCoroutine(this, routine, methodName);
        }

        public void StopCoroutine(string methodName)
        {
            World.StopCoroutines(this, methodName);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
