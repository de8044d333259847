// Stands in for UnityEngine.EventSystems.IPointerClickHandler: a component that takes click events.
namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
