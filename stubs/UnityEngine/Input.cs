// Stand-in for Unity's Input: the keys, axes, mouse, finger touches and acceleration that the player or a test sets.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> wentDown = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> wentUp = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly List<Touch> touchList = new List<Touch>();
        static readonly bool[] mouseHeld = new bool[3];
        static readonly bool[] mouseDown = new bool[3];
        static readonly bool[] mouseUp = new bool[3];

        static Input()
        {
            multiTouchEnabled = true;
        }

        public static Vector3 mousePosition { get; set; }
        public static Vector3 acceleration { get; set; }
        public static bool multiTouchEnabled { get; set; }

        // --- Read by the scripts ---

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return wentDown.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return wentUp.Contains(key); }

        public static float GetAxis(string axisName)
        {
            float v;
            return axes.TryGetValue(axisName, out v) ? v : 0f;
        }

        public static bool GetMouseButton(int button) { return button >= 0 && button < mouseHeld.Length && mouseHeld[button]; }
        public static bool GetMouseButtonDown(int button) { return button >= 0 && button < mouseDown.Length && mouseDown[button]; }
        public static bool GetMouseButtonUp(int button) { return button >= 0 && button < mouseUp.Length && mouseUp[button]; }

        public static int touchCount { get { return touchList.Count; } }
        public static Touch[] touches { get { return touchList.ToArray(); } }

        public static Touch GetTouch(int index)
        {
            if (index < 0 || index >= touchList.Count)
                throw new ArgumentException("Index out of bounds.");
            return touchList[index];
        }

        // --- Set by the player or a test ---

        // A key going down shows in GetKeyDown for the next frame, going up in GetKeyUp likewise.
        public static void SetKey(KeyCode key, bool down)
        {
            if (down && held.Add(key))
                wentDown.Add(key);
            else if (!down && held.Remove(key))
                wentUp.Add(key);
        }

        // A mouse button going down shows in GetMouseButtonDown for the next frame, going up in GetMouseButtonUp likewise.
        public static void SetMouseButton(int button, bool down)
        {
            if (down && !mouseHeld[button])
                mouseDown[button] = true;
            else if (!down && mouseHeld[button])
                mouseUp[button] = true;
            mouseHeld[button] = down;
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        // A finger touches the screen at a point (Began), or lifts there (Ended: gone after that frame).
        public static void SetTouch(int fingerId, Vector2 position, TouchPhase phase)
        {
            touchList.RemoveAll(t => t.fingerId == fingerId);
            Touch touch = new Touch();
            touch.fingerId = fingerId;
            touch.position = position;
            touch.phase = phase;
            touchList.Add(touch);
        }

        public static void SetAcceleration(Vector3 value)
        {
            acceleration = value;
        }

        // --- Called by World ---

        // End of a frame: the edges are cleared; an ended touch lifts, a began or moved one stays still.
        internal static void EndFrame()
        {
            wentDown.Clear();
            wentUp.Clear();
            Array.Clear(mouseDown, 0, mouseDown.Length);
            Array.Clear(mouseUp, 0, mouseUp.Length);
            for (int i = touchList.Count - 1; i >= 0; i--)
            {
                Touch t = touchList[i];
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
                {
                    touchList.RemoveAt(i);
                    continue;
                }
                t.phase = TouchPhase.Stationary;
                t.deltaPosition = Vector2.zero;
                touchList[i] = t;
            }
        }

        internal static void Reset()
        {
            held.Clear();
            wentDown.Clear();
            wentUp.Clear();
            axes.Clear();
            touchList.Clear();
            Array.Clear(mouseHeld, 0, mouseHeld.Length);
            Array.Clear(mouseDown, 0, mouseDown.Length);
            Array.Clear(mouseUp, 0, mouseUp.Length);
            mousePosition = Vector3.zero;
            acceleration = Vector3.zero;
            multiTouchEnabled = true;
        }
    }
}
