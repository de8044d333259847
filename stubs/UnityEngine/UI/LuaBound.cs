// Stands in for UnityEngine.UI's Dropdown, Slider, ToggleGroup, CanvasScaler, Shadow, Outline, layout groups, LayoutRebuilder, GraphicRaycaster, RectMask2D and EventSystems.AbstractEventData: types only the Lua bindings name.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Unlike UnityEngine.UI, these types carry no members here: Dropdown has no options or value,
    /// and Slider has no value.
    /// </summary>
    public class Dropdown : Selectable
    {
        public class OptionData { }

        public class DropdownEvent : UnityEvent<int> { }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
    }

    public class ToggleGroup : UIBehaviour { }

    public class CanvasScaler : UIBehaviour { }

    public class Shadow : BaseMeshEffect { }

    public class Outline : Shadow { }

    public abstract class LayoutGroup : UIBehaviour { }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup { }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class GridLayoutGroup : LayoutGroup { }

    public class LayoutRebuilder { }

    public class GraphicRaycaster : BaseRaycaster { }

    public class RectMask2D : UIBehaviour { }
}

namespace UnityEngine.EventSystems
{
    public abstract class AbstractEventData { }
}
