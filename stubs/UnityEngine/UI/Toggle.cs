// Stands in for UnityEngine.UI.Toggle: an on/off control whose onValueChanged listeners get the new state.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }

        public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
    }
}
