// Stands in for the EasyTouch plugin: a component that reads the engine's touches each frame and raises touch start, down, up and cancel with a Gesture.
using System.Collections.Generic;
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    /// <summary>One finger's touch: where it started, where it is and how far it moved this frame.</summary>
    public class BaseFinger
    {
        public int fingerIndex;
        public Vector2 startPosition;
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    /// <summary>
    /// Gesture adds nothing here; the real EasyTouch Gesture carries more data, such as swipe,
    /// pinch and twist values and the picked object.
    /// </summary>
    public class Gesture : BaseFinger
    {
    }

    public class EasyTouch : MonoBehaviour
    {
        public delegate void TouchCancelHandler(Gesture gesture);
        public delegate void Cancel2FingersHandler(Gesture gesture);
        public delegate void TouchStartHandler(Gesture gesture);
        public delegate void TouchDownHandler(Gesture gesture);
        public delegate void TouchUpHandler(Gesture gesture);
        public delegate void SimpleTapHandler(Gesture gesture);
        public delegate void DoubleTapHandler(Gesture gesture);
        public delegate void LongTapStartHandler(Gesture gesture);
        public delegate void LongTapHandler(Gesture gesture);
        public delegate void LongTapEndHandler(Gesture gesture);
        public delegate void DragStartHandler(Gesture gesture);
        public delegate void DragHandler(Gesture gesture);
        public delegate void DragEndHandler(Gesture gesture);
        public delegate void SwipeStartHandler(Gesture gesture);
        public delegate void SwipeHandler(Gesture gesture);
        public delegate void SwipeEndHandler(Gesture gesture);
        public delegate void TouchStart2FingersHandler(Gesture gesture);
        public delegate void TouchDown2FingersHandler(Gesture gesture);
        public delegate void TouchUp2FingersHandler(Gesture gesture);
        public delegate void SimpleTap2FingersHandler(Gesture gesture);
        public delegate void DoubleTap2FingersHandler(Gesture gesture);
        public delegate void LongTapStart2FingersHandler(Gesture gesture);
        public delegate void LongTap2FingersHandler(Gesture gesture);
        public delegate void LongTapEnd2FingersHandler(Gesture gesture);
        public delegate void TwistHandler(Gesture gesture);
        public delegate void TwistEndHandler(Gesture gesture);
        public delegate void PinchHandler(Gesture gesture);
        public delegate void PinchInHandler(Gesture gesture);
        public delegate void PinchOutHandler(Gesture gesture);
        public delegate void PinchEndHandler(Gesture gesture);
        public delegate void DragStart2FingersHandler(Gesture gesture);
        public delegate void Drag2FingersHandler(Gesture gesture);
        public delegate void DragEnd2FingersHandler(Gesture gesture);
        public delegate void SwipeStart2FingersHandler(Gesture gesture);
        public delegate void Swipe2FingersHandler(Gesture gesture);
        public delegate void SwipeEnd2FingersHandler(Gesture gesture);
        public delegate void EasyTouchIsReadyHandler();
        public delegate void OverUIElementHandler(Gesture gesture);
        public delegate void UIElementTouchUpHandler(Gesture gesture);

        /// <summary>
        /// Only these four events exist here, raised from Update; the real EasyTouch also raises
        /// tap, long tap, drag, swipe, pinch and twist events, whose handler types above have no
        /// event in this stub.
        /// </summary>
        public static event TouchCancelHandler On_Cancel;
        public static event TouchStartHandler On_TouchStart;
        public static event TouchDownHandler On_TouchDown;
        public static event TouchUpHandler On_TouchUp;

        private readonly Dictionary<int, Gesture> fingers = new Dictionary<int, Gesture>();

        void Update()
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                Gesture gesture;
                if (touch.phase == TouchPhase.Began || !fingers.TryGetValue(touch.fingerId, out gesture))
                {
                    gesture = new Gesture { fingerIndex = touch.fingerId, startPosition = touch.position, position = touch.position };
                    fingers[touch.fingerId] = gesture;
                }
                gesture.deltaPosition = touch.position - gesture.position;
                gesture.position = touch.position;
                switch (touch.phase)
                {
                    case TouchPhase.Began:
                        if (On_TouchStart != null) On_TouchStart(gesture);
                        break;
                    case TouchPhase.Moved:
                    case TouchPhase.Stationary:
                        if (On_TouchDown != null) On_TouchDown(gesture);
                        break;
                    case TouchPhase.Ended:
                        fingers.Remove(touch.fingerId);
                        if (On_TouchUp != null) On_TouchUp(gesture);
                        break;
                    case TouchPhase.Canceled:
                        fingers.Remove(touch.fingerId);
                        if (On_Cancel != null) On_Cancel(gesture);
                        break;
                }
            }
        }
    }
}
