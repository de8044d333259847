// Stands in for UnityEngine.UI.ScrollRect: the scroll view component, state held plainly.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour
    {
    }
}
