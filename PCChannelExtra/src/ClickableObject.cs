using System;
using UnityEngine;

/// <summary>
/// A scene object that ClickManager reports clicks on; needs a collider.
/// </summary>
public class ClickableObject : MonoBehaviour
{
    private Action clickListener;
    private bool clickable = true;

    public void SetClickListener(Action listener)
    {
        clickListener = listener;
    }

    public void SetClickable(bool value)
    {
        clickable = value;
    }

    /// <summary>
    /// Returns whether the click was taken.
    /// </summary>
    internal bool OnClick()
    {
        if (!clickable || !isActiveAndEnabled)
            return false;
        if (clickListener != null)
            clickListener();
        return true;
    }
}
