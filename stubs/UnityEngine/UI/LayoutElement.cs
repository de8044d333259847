// Stands in for UnityEngine.UI.LayoutElement: the sizes a layout gives an element, held plainly (-1 leaves a size unset).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class LayoutElement : UIBehaviour
    {
        public virtual float minWidth { get; set; } = -1f;
        public virtual float minHeight { get; set; } = -1f;
        public virtual float preferredHeight { get; set; } = -1f;
        public RectTransform rectTransform => transform as RectTransform;
    }
}
