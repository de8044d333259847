/*
 * Exposes UIGrey, a MonoBehaviour, to Lua through a getter and a setter for its grey state, plus a
 * string conversion. Both calls check the argument count, check self at index 1 and forward to the
 * component.
 */
using System;
using LuaInterface;

public class UIGreyWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UIGrey), typeof(UnityEngine.MonoBehaviour), null);
        L.RegFunction("GetIsGrey", new LuaCSFunction(GetIsGrey));
        L.RegFunction("SetIsGrey", new LuaCSFunction(SetIsGrey));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetIsGrey(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetIsGrey");
            ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:GetIsGrey");
            UIGrey obj = (UIGrey)ToLua.CheckObject<UIGrey>(L, 1);
            bool ret = obj.GetIsGrey();
            // The grey state goes back as a Lua boolean, one return value.
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetIsGrey(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:SetIsGrey");
            // SetIsGrey takes the component, a boolean and a Material, so Lua calls it as
            // grey:SetIsGrey(true, mat). The Material must pass its type check, or the call raises
            // a Lua error before the component is touched.
            ToLua.CheckArgsCount(L, 3);
            ToLuaProfile.AddProfileEndSample("l2c:SetIsGrey");
            UIGrey obj = (UIGrey)ToLua.CheckObject<UIGrey>(L, 1);
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            UnityEngine.Material arg1 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
            obj.SetIsGrey(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
