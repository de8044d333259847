// Stands in for UnityEngine.EventSystems.IEndDragHandler: a component that takes end-drag events.
namespace UnityEngine.EventSystems
{
    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }
}
