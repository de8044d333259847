// Stands in for UnityEngine.Input: touches as the host hands them in.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled,
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        private static readonly List<Touch> touches = new List<Touch>();

        public static int touchCount
        {
            get { return touches.Count; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        private static readonly bool[] mouseUp = new bool[3];

        public static Vector3 mousePosition { get; private set; }

        public static bool GetMouseButtonUp(int button)
        {
            return mouseUp[button];
        }

        /// <summary>
        /// The host's feed: the mouse of the current frame, with the button released in it (-1 none).
        /// </summary>
        public static void SetMouse(Vector3 position, int releasedButton)
        {
            mousePosition = position;
            for (int i = 0; i < mouseUp.Length; i++)
                mouseUp[i] = i == releasedButton;
        }

        /// <summary>
        /// The host's feed: the touches of the current frame.
        /// </summary>
        public static void SetTouches(params Touch[] current)
        {
            touches.Clear();
            touches.AddRange(current);
        }
    }
}
