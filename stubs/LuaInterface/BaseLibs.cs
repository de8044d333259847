// Stands in for the base wraps that ToLua's LuaState opens itself: the global typeof (of a class or a full type name), UnityEngine.Object and C# arrays (System.Array).
using System;

namespace LuaInterface
{
    static class BaseLibs
    {
        internal static void Open(LuaState L)
        {
            // Only a few members of these classes are opened here. Arrays get Length and integer
            // reads but no writes: the runtime finds no setter for a number key, so array[i] = v
            // raises its read-only error. UnityEngine.Object gets only Destroy, Instantiate and
            // name out of its many members.
            L.BeginModule(null);
            L.RegFunction("typeof", TypeOf);
            L.BeginModule("System");
            L.BeginClass(typeof(Array), typeof(object));
            L.RegFunction(".geti", get_Item);
            L.RegVar("Length", get_Length, null);
            L.EndClass();
            L.EndModule();
            L.BeginModule("UnityEngine");
            L.BeginClass(typeof(UnityEngine.Object), typeof(object));
            L.RegFunction("Destroy", Destroy);
            L.RegFunction("Instantiate", Instantiate);
            L.RegVar("name", get_name, set_name);
            L.EndClass();
            L.EndModule();
            L.EndModule();
        }

        // typeof(Class) or typeof("Full.Type.Name"): the System.Type of a registered class table, or
        // of the type so named in a loaded assembly (nil when there is none).
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int TypeOf(IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 1);
                if (LuaState.K(L).Type(1) != KeraLua.LuaType.String)
                {
                    ToLua.Push(L, ToLua.CheckMonoType(L, 1));
                    return 1;
                }
                string name = ToLua.CheckString(L, 1);
                Type type = null;
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                    type = type ?? asm.GetType(name);
                ToLua.Push(L, type);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        // array[i], indexed from 0 as in C#.
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Item(IntPtr L)
        {
            try
            {
                var obj = (Array)ToLua.CheckObject(L, 1, typeof(Array));
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                ToLua.Push(L, obj.GetValue(arg0));
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Length(IntPtr L)
        {
            object o = null;

            try
            {
                o = ToLua.ToObject(L, 1);
                var obj = (Array)o;
                LuaDLL.lua_pushinteger(L, obj.Length);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e, o, "attempt to index Length on a nil value");
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Destroy(IntPtr L)
        {
            try
            {
                int count = LuaDLL.lua_gettop(L);
                var obj = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 1);
                if (count == 1) UnityEngine.Object.Destroy(obj);
                else UnityEngine.Object.Destroy(obj, (float)LuaDLL.luaL_checknumber(L, 2));
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Instantiate(IntPtr L)
        {
            try
            {
                int count = LuaDLL.lua_gettop(L);
                var obj = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 1);
                // Only Instantiate(original) and Instantiate(original, parent) are handled. Any
                // call with a second argument needs a Transform there, so Unity's
                // position-and-rotation form fails the argument check.
                UnityEngine.Object o = count == 1 ? UnityEngine.Object.Instantiate(obj)
                    : UnityEngine.Object.Instantiate(obj, (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2));
                ToLua.Push(L, o);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_name(IntPtr L)
        {
            object o = null;

            try
            {
                o = ToLua.ToObject(L, 1);
                var obj = (UnityEngine.Object)o;
                LuaDLL.lua_pushstring(L, obj.name);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_name(IntPtr L)
        {
            object o = null;

            try
            {
                o = ToLua.ToObject(L, 1);
                var obj = (UnityEngine.Object)o;
                obj.name = ToLua.CheckString(L, 2);
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
            }
        }
    }
}
