using UnityEngine.UI;

/// <summary>
/// Bound to Lua by LuaBinder; scripts use no member of it yet.
/// </summary>
public class DropdownEx : Dropdown
{
}
