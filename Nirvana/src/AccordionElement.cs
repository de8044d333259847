using UnityEngine.UI;

namespace Nirvana
{
    /// <summary>
    /// Bound to Lua by LuaBinder; scripts use no member of it yet.
    /// </summary>
    public class AccordionElement : Toggle
    {
    }
}
