// Stands in for UnityEngine.EventSystems.AxisEventData: the data of a move (axis) event.
namespace UnityEngine.EventSystems
{
    public class AxisEventData : BaseEventData
    {
        public AxisEventData(EventSystem eventSystem) : base(eventSystem) { }
    }
}
