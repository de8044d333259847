// Stands in for UnityEngine.UI.BaseMeshEffect (forked UGUI): the base of mesh effects, carrying the UI data it was given.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class BaseMeshEffect : UIBehaviour
    {
        public UIData uiData { get; set; }
    }
}
