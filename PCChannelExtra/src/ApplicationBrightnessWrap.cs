/*
 * Registers a static Lua table named ApplicationBrightness with one function, which reads a
 * number, narrows it to float and forwards it to ApplicationBrightness.SetApplicationBrightnessTo.
 */
using System;
using LuaInterface;

public class ApplicationBrightnessWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("ApplicationBrightness");
        L.RegFunction("SetApplicationBrightnessTo", SetApplicationBrightnessTo);
        L.EndStaticLibs();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int SetApplicationBrightnessTo(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:SetApplicationBrightnessTo");
            ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:SetApplicationBrightnessTo");
            // There is no self here, so the call
            // ApplicationBrightness.SetApplicationBrightnessTo(0.5) leaves 0.5 at stack index 1.
            float a = (float)LuaDLL.luaL_checknumber(L, 1);
            ApplicationBrightness.SetApplicationBrightnessTo(a);
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
