/*
 * Exposes a UIEffect component to Lua. Register declares the class under its MaskableGraphic base
 * and binds two instance methods, a string conversion and a read-write needOffZTest property to
 * the static callbacks below. Each callback reads its arguments from the Lua stack, with the
 * object itself at index 1, and forwards them to the component. It then pushes any result and
 * returns how many values it left for Lua. Each callback catches its own exceptions and hands them
 * to toluaL_exception.
 */
using System;
using LuaInterface;

public class UIEffectWrap
{
    public static void Register(LuaState L)
    {
        // Naming MaskableGraphic as the base lets members not registered here resolve through that
        // base class's registration.
        L.BeginClass(typeof(UIEffect), typeof(UnityEngine.UI.MaskableGraphic), null);
        L.RegFunction("GetTarget", new LuaCSFunction(GetTarget));
        L.RegFunction("SetIsSupportMask", new LuaCSFunction(SetIsSupportMask));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.RegVar("needOffZTest", new LuaCSFunction(get_needOffZTest), new LuaCSFunction(set_needOffZTest));
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks the method as a native callback, so Lua's C side can invoke it on
    /// ahead-of-time compiled platforms such as IL2CPP.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetTarget(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetTarget");
            // Only self is expected, so effect:GetTarget() passes exactly one argument. The
            // profile sample brackets just this check, not the call that follows.
            ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:GetTarget");
            UIEffect obj = (UIEffect)ToLua.CheckObject<UIEffect>(L, 1);
            UnityEngine.GameObject ret = obj.GetTarget();
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetIsSupportMask(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:SetIsSupportMask");
            // Two arguments are expected: the effect at index 1 and the flag at index 2, as in
            // effect:SetIsSupportMask(true). The method returns 0 because nothing is pushed.
            ToLua.CheckArgsCount(L, 2);
            ToLuaProfile.AddProfileEndSample("l2c:SetIsSupportMask");
            UIEffect obj = (UIEffect)ToLua.CheckObject<UIEffect>(L, 1);
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SetIsSupportMask(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_needOffZTest(IntPtr L)
    {
        object o = null;
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:get UIEffect.needOffZTest");
            // Property accessors skip the argument-count check. The object is read without a type
            // check and then cast, so a value of another type surfaces as a cast exception in the
            // catch below.
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            UIEffect obj = (UIEffect)o;
            bool ret = obj.needOffZTest;
            LuaDLL.lua_pushboolean(L, ret);
            ToLuaProfile.AddProfileEndSample("l2c:get UIEffect.needOffZTest");
            return 1;
        }
        catch (Exception e)
        {
            // o is declared outside the try so the error reporter receives whatever object was
            // read, together with a message about indexing nil.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index needOffZTest on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_needOffZTest(IntPtr L)
    {
        object o = null;
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:set UIEffect needOffZTest");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            UIEffect obj = (UIEffect)o;
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.needOffZTest = arg0;
            ToLuaProfile.AddProfileEndSample("l2c:set UIEffect needOffZTest");
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index needOffZTest on a nil value");
        }
    }
}
