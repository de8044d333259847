// Stands in for UnityEngine.EventSystems (forked UGUI): raycasters register as IRaycaster with RaycasterManager; pointer data and raycast results held plainly.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public interface IRaycaster
    {
        int sortOrderPriority { get; }
        int renderOrderPriority { get; }
        Camera eventCamera { get; }
        BaseRaycaster rootRaycaster { get; }
        bool IsActive();
        void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList);
    }

    public abstract class UIBehaviour : MonoBehaviour
    {
    }

    public abstract class BaseRaycaster : UIBehaviour
    {
    }

    public class EventSystem : MonoBehaviour
    {
    }

    // The raycasters an event system casts through, in registration order.
    public static class RaycasterManager
    {
        static readonly List<IRaycaster> s_Raycasters = new List<IRaycaster>();

        public static void AddRaycaster(IRaycaster baseRaycaster)
        {
            if (!s_Raycasters.Contains(baseRaycaster))
                s_Raycasters.Add(baseRaycaster);
        }

        public static List<IRaycaster> GetRaycasters() => s_Raycasters;

        public static void RemoveRaycasters(IRaycaster baseRaycaster) => s_Raycasters.Remove(baseRaycaster);
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        // The object a drag started on, handed to the drop target.
        public GameObject pointerDrag { get; set; }
    }

    public struct RaycastResult
    {
        public GameObject gameObject;
        public IRaycaster module;
        public float distance;
        public float index;
        public int depth;
        public int sortingLayer;
        public int sortingOrder;
        public Vector3 worldPosition;
        public Vector3 worldNormal;
        public Vector2 screenPosition;
        public int displayIndex;
    }
}
