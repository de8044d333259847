/*
 * Registers the nested UIJoystick.JoystickMode enum in Lua with read-only Fixed and Dynamic
 * entries and an IntToEnum converter. It then installs this file's type-check and push handlers
 * into the generic TypeTraits and StackTraits slots, so other bindings can pass the enum across
 * the boundary.
 */
using System;
using LuaInterface;

public class UIJoystick_JoystickModeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UIJoystick.JoystickMode));
        // A null setter makes each entry read-only from Lua.
        L.RegVar("Fixed", new LuaCSFunction(get_Fixed), null);
        L.RegVar("Dynamic", new LuaCSFunction(get_Dynamic), null);
        L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
        L.EndEnum();
        TypeTraits<UIJoystick.JoystickMode>.Check = CheckType;
        StackTraits<UIJoystick.JoystickMode>.Push = Push;
    }

    static void Push(IntPtr L, UIJoystick.JoystickMode arg)
    {
        ToLua.Push(L, arg);
    }

    static bool CheckType(IntPtr L, int pos)
    {
        return TypeChecker.CheckEnumType(typeof(UIJoystick.JoystickMode), L, pos);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Fixed(IntPtr L)
    {
        ToLua.Push(L, UIJoystick.JoystickMode.Fixed);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Dynamic(IntPtr L)
    {
        ToLua.Push(L, UIJoystick.JoystickMode.Dynamic);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // lua_tonumber returns a double, and the int cast truncates toward zero, so 1.9 becomes 1.
        // The enum cast does not validate, so a number with no named member still yields a value.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        UIJoystick.JoystickMode o = (UIJoystick.JoystickMode)arg0;
        ToLua.Push(L, o);
        return 1;
    }
}
