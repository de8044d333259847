// Stands in for ToLua's small runtime types (callback delegate, attributes, Debugger, Lua_Debug, LuaException) and the project's ToLuaProfile.
using System;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    public delegate void LuaHookFunc(IntPtr L, ref Lua_Debug ar);

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Class | AttributeTargets.Event)]
    public class NoToLuaAttribute : Attribute
    {
    }

    /// <summary>The four fields a hook reads; <c>ar</c> is the native lua_Debug the hook was called with.</summary>
    public struct Lua_Debug
    {
        public int eventcode;
        public string name;
        public string short_src;
        public int linedefined;
        internal IntPtr ar;
    }

    /// <summary>A Lua error seen from C#, or a failed argument check on its way back to Lua.</summary>
    public class LuaException : Exception
    {
        public LuaException(string msg) : base(msg) { }
    }

    public static class Debugger
    {
        public static void Log(string format, object arg)
        {
            UnityEngine.Debug.Log(string.Format(format, arg));
        }
    }
}

/// <summary>Profiler samples around each Lua-to-C# call; this build has no profiler to feed.</summary>
public static class ToLuaProfile
{
    public static void AddProfileBeginSample(string name) { }

    public static void AddProfileEndSample(string name) { }
}
