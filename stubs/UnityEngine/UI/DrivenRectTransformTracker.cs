// Stands in for UnityEngine.DrivenRectTransformTracker and DrivenTransformProperties: driven-property marks only matter to the editor.
using System;

namespace UnityEngine
{
    [Flags]
    public enum DrivenTransformProperties
    {
        None = 0,
        AnchoredPosition = 6,
        Anchors = 3840,
        SizeDelta = 12288,
    }

    public struct DrivenRectTransformTracker
    {
        public void Add(Object driver, RectTransform rectTransform, DrivenTransformProperties drivenProperties) { }
    }
}
