// Stands in for UnityEngine.EventSystems.IDragHandler: a component that takes drag events.
namespace UnityEngine.EventSystems
{
    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }
}
