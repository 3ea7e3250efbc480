// Stand-in for Unity's yield instructions: Coroutine, WaitForSeconds, WaitForEndOfFrame, WaitForFixedUpdate, AsyncOperation.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    // A running coroutine; yielding it waits until it ends.
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool finished;

        // What it waits for before its next step.
        internal object waitFor;
        internal int waitFrame;
        internal int waitPhase;
        internal float waitUntil;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner;
            this.methodName = methodName;
            stack.Push(routine);
        }
    }

    // Waits this many seconds of game time (scaled by Time.timeScale).
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    // A scene load in progress (Application.LoadLevelAsync): done on the next frame.
    public class AsyncOperation : YieldInstruction
    {
        internal float m_Progress;
        internal bool m_IsDone;

        public float progress { get { return m_Progress; } }
        public bool isDone { get { return m_IsDone; } }

        internal void Finish()
        {
            m_Progress = 1f;
            m_IsDone = true;
        }
    }
}
