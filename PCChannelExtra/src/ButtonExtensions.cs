using UnityEngine.Events;
using UnityEngine.UI;

public static class ButtonExtensions
{
    /// <summary>
    /// Replaces every click listener with this one.
    /// </summary>
    public static void SetClickListener(this Button button, UnityAction call)
    {
        button.onClick.RemoveAllListeners();
        button.onClick.AddListener(call);
    }

    /// <summary>
    /// Adds this click listener beside the others.
    /// </summary>
    public static void AddClickListener(this Button button, UnityAction call)
    {
        button.onClick.AddListener(call);
    }
}
