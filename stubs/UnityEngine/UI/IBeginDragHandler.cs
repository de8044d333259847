// Stands in for UnityEngine.EventSystems.IBeginDragHandler: a component that takes begin-drag events.
namespace UnityEngine.EventSystems
{
    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }
}
