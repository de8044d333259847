using UnityEngine;

/// <summary>
/// Bound to Lua by LuaBinder; scripts use no member of it yet.
/// </summary>
public class CameraFadeInAndOut : MonoBehaviour
{
}
