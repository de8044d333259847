/*
 * Adds a Toggle extension that attaches a value-changed listener in a single call.
 */
using UnityEngine.Events;
using UnityEngine.UI;

public static class ToggleExtensions
{
    public static void AddValueChangedListener(this Toggle toggle, UnityAction<bool> call)
    {
        toggle.onValueChanged.AddListener(call);
    }
}
