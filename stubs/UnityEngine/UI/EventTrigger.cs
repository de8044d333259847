// Stands in for UnityEngine.EventSystems.EventTrigger: a component whose event handlers subclasses override; the base handlers do nothing.
namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Unlike Unity's EventTrigger, it does not implement the enter, down, up, move or cancel
    /// handler interfaces.
    /// </summary>
    public class EventTrigger : MonoBehaviour, IPointerExitHandler, IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IDropHandler
    {
        public virtual void OnPointerEnter(PointerEventData eventData) { }
        public virtual void OnPointerExit(PointerEventData eventData) { }
        public virtual void OnPointerDown(PointerEventData eventData) { }
        public virtual void OnPointerUp(PointerEventData eventData) { }
        public virtual void OnPointerClick(PointerEventData eventData) { }
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
        public virtual void OnDrop(PointerEventData eventData) { }
        public virtual void OnMove(AxisEventData eventData) { }
        public virtual void OnCancel(BaseEventData eventData) { }
    }
}
