// Stands in for UnityEngine.UI.ScrollRect: the scroll view component, state held plainly.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour
    {
        public class ScrollRectEvent : UnityEngine.Events.UnityEvent<Vector2> { }

        // 0 is the left end of the content, 1 the right end.
        public float horizontalNormalizedPosition { get; set; }
    }
}
