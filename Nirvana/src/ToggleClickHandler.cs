using UnityEngine.EventSystems;

namespace Nirvana
{
    /// <summary>
    /// Handles clicks on a toggle; LuaBinder binds only its delegate type.
    /// </summary>
    public class ToggleClickHandler : UIBehaviour
    {
        public delegate void PointerEventDelegate(PointerEventData eventData);
    }
}
