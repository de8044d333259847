// Stands in for UnityEngine.EventSystems.IPointerExitHandler: a component that takes pointer-exit events.
namespace UnityEngine.EventSystems
{
    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}
