// Stands in for ToLua's LuaDLL: the Lua C API calls the wraps make, over KeraLua.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using LuaType = KeraLua.LuaType;

namespace LuaInterface
{
    public static class LuaDLL
    {
        /// <summary>
        /// Leaves [error tag, message] as the callback's results; the Lua closure around every
        /// registered callback sees the tag and raises the message with error(), so pcall catches it.
        /// </summary>
        public static int toluaL_exception(IntPtr L, Exception e, object o = null, string msg = null)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            string text = (o == null && msg != null) ? msg : e.Message;
            return luaL_throw(L, text);
        }

        public static int luaL_throw(IntPtr L, string msg)
        {
            var l = LuaState.K(L);
            l.SetTop(0);
            l.PushLightUserData(LuaState.ErrorTag);
            l.PushString(msg);
            return 2;
        }

        public static double luaL_checknumber(IntPtr L, int pos)
        {
            var l = LuaState.K(L);
            // The C API's luaL_checknumber raises a Lua error at once. This one throws a C#
            // exception, which reaches Lua only where a catch hands it to toluaL_exception.
            if (!l.IsNumber(pos)) throw ToLua.ArgError(L, pos, "number");
            return l.ToNumber(pos);
        }

        public static bool luaL_checkboolean(IntPtr L, int pos)
        {
            var l = LuaState.K(L);
            if (l.Type(pos) != LuaType.Boolean) throw ToLua.ArgError(L, pos, "boolean");
            return l.ToBoolean(pos);
        }

        public static void lua_pushboolean(IntPtr L, bool b) { LuaState.K(L).PushBoolean(b); }

        public static int lua_gettop(IntPtr L) { return LuaState.K(L).GetTop(); }

        public static void lua_pushinteger(IntPtr L, long n) { LuaState.K(L).PushInteger(n); }

        public static void lua_pushnumber(IntPtr L, double n) { LuaState.K(L).PushNumber(n); }

        public static void lua_pushstring(IntPtr L, string s)
        {
            var l = LuaState.K(L);
            if (s == null) l.PushNil(); else l.PushString(s);
        }

        public static double lua_tonumber(IntPtr L, int pos) { return LuaState.K(L).ToNumber(pos); }

        public static bool lua_toboolean(IntPtr L, int pos) { return LuaState.K(L).ToBoolean(pos); }

        public static int lua_isuserdata(IntPtr L, int pos) { return LuaState.K(L).IsUserData(pos) ? 1 : 0; }

        public static int lua_getinfo(IntPtr L, string what, ref Lua_Debug ar)
        {
            int r = LuaState.K(L).GetInfo(what, ar.ar) ? 1 : 0;
            var d = KeraLua.LuaDebug.FromIntPtr(ar.ar);
            ar.name = d.Name;
            ar.short_src = d.ShortSource;
            ar.linedefined = d.LineDefined;
            return r;
        }
    }
}
