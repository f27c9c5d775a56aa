// Stand-in for the Unity engine's Input, as on a phone: the host sets the fingers and the tilt;
// the first finger also drives the mouse. Not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly List<Touch> touches = new List<Touch>();
        public static Vector3 acceleration = new Vector3(0, 0, -1);
        public static Vector3 mousePosition { get; private set; }

        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];

        static bool Mouse(params TouchPhase[] phases) => touches.Count > 0 && System.Array.IndexOf(phases, touches[0].phase) >= 0;
        public static bool GetMouseButtonDown(int button) => button == 0 && Mouse(TouchPhase.Began);
        public static bool GetMouseButton(int button) => button == 0 && Mouse(TouchPhase.Began, TouchPhase.Moved, TouchPhase.Stationary);
        public static bool GetMouseButtonUp(int button) => button == 0 && Mouse(TouchPhase.Ended, TouchPhase.Canceled);

        public static float GetAxis(string axisName)
        {
            if (touches.Count == 0) return 0;
            if (axisName == "Mouse X") return touches[0].deltaPosition.x * 0.1f;
            if (axisName == "Mouse Y") return touches[0].deltaPosition.y * 0.1f;
            // Any axis name other than the two mouse axes gives 0 here. Unity throws an
            // ArgumentException for an axis that is not set up.
            return 0;
        }

        /// <summary>Host: the fingers for the next frame, each with its screen position in pixels and its phase.</summary>
        public static void SetTouch(int finger, Vector2 position, TouchPhase phase)
        {
            while (touches.Count <= finger) touches.Add(new Touch { phase = TouchPhase.Stationary });
            Touch t = touches[finger];
            t.deltaPosition = phase == TouchPhase.Began ? Vector2.zero : position - t.position;
            t.position = position;
            t.phase = phase;
            touches[finger] = t;
            if (finger == 0) mousePosition = position;
        }

        internal static void EndFrame()
        {
            touches.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
            for (int i = 0; i < touches.Count; i++)
            {
                Touch t = touches[i];
                t.phase = TouchPhase.Stationary;
                t.deltaPosition = Vector2.zero;
                touches[i] = t;
            }
        }

        internal static void Reset()
        {
            touches.Clear();
            acceleration = new Vector3(0, 0, -1);
            mousePosition = Vector3.zero;
        }
    }
}
