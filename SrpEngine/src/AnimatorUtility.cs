namespace SrpEngine
{
    /// <summary>
    /// Bound to Lua by LuaBinder; scripts use no member of it yet.
    /// </summary>
    public static class AnimatorUtility
    {
    }
}
