/*
 * Exposes the AttachObject component to Lua scripts through ToLua. Register maps the four method
 * names, plus __tostring, to the static callbacks below. Each callback reads its arguments from
 * the Lua stack and calls the matching AttachObject method. Its return value is the number of
 * results it pushed back. Any exception becomes a Lua error instead of escaping into native code.
 */
using System;
using LuaInterface;
using UnityEngine;

public class AttachObjectWrap
{
    /// <summary>
    /// Declaring MonoBehaviour as the base lets Lua reach inherited members through the base
    /// class's registration. The string names are exactly what Lua code calls.
    /// </summary>
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(AttachObject), typeof(MonoBehaviour), null);
        L.RegFunction("SetAttached", new LuaCSFunction(SetAttached));
        L.RegFunction("CleanAttached", new LuaCSFunction(CleanAttached));
        L.RegFunction("SetTransform", new LuaCSFunction(SetTransform));
        L.RegFunction("CheckHasProf", new LuaCSFunction(CheckHasProf));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks this as a native-invokable callback, which AOT platforms need to call it
    /// from Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetAttached(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:SetAttached");
            // The count includes the object itself at stack index 1, so a Lua call like
            // obj:SetAttached(t) passes two arguments.
            ToLua.CheckArgsCount(L, 2);
            ToLuaProfile.AddProfileEndSample("l2c:SetAttached");
            AttachObject self = (AttachObject)ToLua.CheckObject(L, 1, typeof(AttachObject));
            Transform attached = (Transform)ToLua.CheckObject<Transform>(L, 2);
            self.SetAttached(attached);
            return 0;
        }
        catch (Exception e)
        {
            // Raises a Lua error from the exception and returns its result.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CleanAttached(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:CleanAttached");
            ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:CleanAttached");
            AttachObject self = (AttachObject)ToLua.CheckObject(L, 1, typeof(AttachObject));
            self.CleanAttached();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetTransform(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:SetTransform");
            ToLua.CheckArgsCount(L, 2);
            ToLuaProfile.AddProfileEndSample("l2c:SetTransform");
            AttachObject self = (AttachObject)ToLua.CheckObject(L, 1, typeof(AttachObject));
            // A Lua number is truncated by the cast, so 2.9 becomes index 2.
            int index = (int)LuaDLL.luaL_checknumber(L, 2);
            self.SetTransform(index);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CheckHasProf(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:CheckHasProf");
            ToLua.CheckArgsCount(L, 2);
            ToLuaProfile.AddProfileEndSample("l2c:CheckHasProf");
            AttachObject self = (AttachObject)ToLua.CheckObject(L, 1, typeof(AttachObject));
            int profID = (int)LuaDLL.luaL_checknumber(L, 2);
            bool hasProf = self.CheckHasProf(profID);
            // The single pushed boolean is the call's result, which is why this returns 1 rather
            // than 0.
            LuaDLL.lua_pushboolean(L, hasProf);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
