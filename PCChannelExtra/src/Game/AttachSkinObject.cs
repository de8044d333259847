using UnityEngine;

namespace Game
{
    /// <summary>
    /// Bound to Lua by LuaBinder; scripts use no member of it yet.
    /// </summary>
    public class AttachSkinObject : MonoBehaviour
    {
    }
}
