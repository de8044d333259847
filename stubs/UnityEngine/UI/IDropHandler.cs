// Stands in for UnityEngine.EventSystems.IDropHandler: a component that takes drop events.
namespace UnityEngine.EventSystems
{
    public interface IDropHandler
    {
        void OnDrop(PointerEventData eventData);
    }
}
