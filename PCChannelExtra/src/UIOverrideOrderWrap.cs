/*
 * Exposes UIOverrideOrder, a MonoBehaviour, to Lua with two instance methods that take only self.
 * GetTarget returns a GameObject, and ResetRootCanvas returns nothing. Each checks for exactly one
 * argument, confirms it is a UIOverrideOrder and calls the matching C# method.
 */
using System;
using LuaInterface;

public class UIOverrideOrderWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UIOverrideOrder), typeof(UnityEngine.MonoBehaviour), null);
        L.RegFunction("GetTarget", new LuaCSFunction(GetTarget));
        L.RegFunction("ResetRootCanvas", new LuaCSFunction(ResetRootCanvas));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetTarget(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetTarget");
            ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:GetTarget");
            UIOverrideOrder obj = (UIOverrideOrder)ToLua.CheckObject<UIOverrideOrder>(L, 1);
            UnityEngine.GameObject ret = obj.GetTarget();
            // GameObject is a sealed Unity class, so PushSealed suits it, and a single value is
            // returned.
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ResetRootCanvas(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:ResetRootCanvas");
            ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:ResetRootCanvas");
            UIOverrideOrder obj = (UIOverrideOrder)ToLua.CheckObject<UIOverrideOrder>(L, 1);
            // The method returns 0 because ResetRootCanvas pushes nothing back to Lua.
            obj.ResetRootCanvas();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
