/*
 * Exposes WebGLAnalyzeAdapter to Lua as a class derived from System.Object, with a static
 * IsOpening that returns a boolean, plus string conversion through ToLua.op_ToString.
 */
using System;
using LuaInterface;

public class WebGLAnalyzeAdapterWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(WebGLAnalyzeAdapter), typeof(System.Object));
        L.RegFunction("IsOpening", IsOpening);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsOpening(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:IsOpening");
            // Any argument at all, including a self passed by colon-call syntax, makes this check
            // raise a Lua error.
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:IsOpening");
            bool o = WebGLAnalyzeAdapter.IsOpening();
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
