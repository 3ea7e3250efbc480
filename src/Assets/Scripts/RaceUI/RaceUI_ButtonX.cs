/*
 * An on-screen touch button that lets one finger at a time hold it inside rectAction. Each
 * TestTouch call handles one touch. The first finger to touch inside the rect claims the button
 * and calls the release callback with true. Every later call while that finger stays inside adds
 * frame time to presstime and calls the pressed callback. Leaving the rect or ending the touch
 * frees the finger and reports false.
 */
using System;
using UnityEngine;

[Serializable]
public class RaceUI_ButtonX
    {

        public delegate void PressedCallback(RaceUI_ButtonX item);
        public delegate void ReleasedCallback(RaceUI_ButtonX item, bool press);

        private PressedCallback notify;

        private ReleasedCallback release;

        public Transform target;

        public Rect rectAction;
        [HideInInspector]
        public float presstime;

        /// <summary>
        /// -1 means no finger holds the button.
        /// </summary>
        [HideInInspector]
        public int finger = -1;
        public bool active = true;

        private Vector3 position;

        public void Setup(PressedCallback p, ReleasedCallback r)
        {
            notify = p;
            release = r;
        }

        public bool TestTouch(int fingerId, TouchPhase phase, Vector2 position)
        {
            // An inactive button, or one held by a different finger, ignores the touch and returns
            // false.
            if (!active || (finger != -1 && finger != fingerId))
            {
                return false;
            }

            if (phase != TouchPhase.Ended && phase != TouchPhase.Canceled && rectAction.Contains(position))
            {
                if (finger == -1)
                {
                    finger = fingerId;
                    if (release != null)
                    {
                        release(this, true);
                    }
                }

                presstime += Time.deltaTime;
                if (notify != null) notify(this);
                return true;
            }
            // Only the owning finger releases the button, so other fingers outside the rect change
            // nothing.
            if (finger == fingerId)
            {
                ReleaseTouch();
            }
            return false;
        }

        public void ReleaseTouch()
        {
            finger = -1;
            presstime = 0;

            if (release != null)
            {
                release(this, false);
            }
        }

        public void SetActive(bool active)
        {
            if (this.active == active)
                return;

            this.active = active;
            // Changing activity drops any held finger first, which reports release with false.
            Reset();
            if (target != null)
            {
                target.gameObject.SetActive(active);
            }
        }

        public void Show(Vector3 pos, Rect rect)
        {
            rectAction = rect;
            target.localPosition = pos;
        }

        public void Reset()
        {
            if (finger != -1)
            {
                ReleaseTouch();
            }
        }

        public void ResetPressTime()
        {
            presstime = 0;
        }
    }
