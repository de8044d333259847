/*
 * Exposes the static helpers of UtilU3d to Lua scripts as a table named UtilU3d. The helpers cover
 * a key/value cache, HTTP get and post requests, file download and upload, base64 texture decoding
 * and SHA256-with-RSA signing. Register runs against a LuaState to build that table, and each
 * entry is then a callback that Lua calls with its arguments on the stack. Each callback checks
 * those arguments, picks an overload by argument count and type, and calls UtilU3d. It then pushes
 * any result and returns how many values it pushed, and an exception becomes a Lua error rather
 * than escaping into native code.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UtilU3dWrap
{
    /// <summary>
    /// Every RegFunction call must sit between BeginStaticLibs and EndStaticLibs so the functions
    /// land in the UtilU3d table; the Lua-side names match the UtilU3d method names one to one.
    /// </summary>
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("UtilU3d");
        L.RegFunction("CacheData", CacheData);
        L.RegFunction("GetCacheData", GetCacheData);
        L.RegFunction("RequestGet", RequestGet);
        L.RegFunction("RequestPost", RequestPost);
        L.RegFunction("RequestPostWWWForm", RequestPostWWWForm);
        L.RegFunction("Download", Download);
        L.RegFunction("Upload", Upload);
        L.RegFunction("Base64StringToTexture", Base64StringToTexture);
        L.RegFunction("SHA256WithRSA", SHA256WithRSA);
        L.EndStaticLibs();
    }

    /// <summary>
    /// The attribute lets this static method be handed to native Lua as a C function on AOT builds.
    /// It expects exactly two arguments, a string key and a value of any Lua type, which
    /// ToVarObject converts to a CLR object; nothing is returned to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CacheData(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:CacheData");
            // The profile sample wraps only the argument-count check; if that check throws, the
            // end sample is skipped and control jumps to the catch block.
            ToLua.CheckArgsCount(L, 2);
            ToLuaProfile.AddProfileEndSample("l2c:CacheData");
            string key = ToLua.CheckString(L, 1);
            object value = ToLua.ToVarObject(L, 2);
            UtilU3d.CacheData(key, value);
            return 0;
        }
        catch (Exception e)
        {
            // toluaL_exception raises the exception as a Lua error, and its return value is handed
            // back as this function's result count.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes a single string key and returns exactly one value, whatever UtilU3d.GetCacheData gives
    /// back, pushed according to its runtime type by ToLua.Push.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetCacheData(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetCacheData");
            ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:GetCacheData");
            string name = ToLua.CheckString(L, 1);

            object o = UtilU3d.GetCacheData(name);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// Resolves four Lua call shapes: (url), (url, timeout), (url, callback) or (url, callback,
    /// timeout); the shapes without a timeout pass 60.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RequestGet(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // With two arguments the int test runs before the delegate test, so a number in slot 2
            // is read as a timeout and a function as a callback; any other value in slot 2 falls
            // through to the throw.
            if (count == 1)
            {
                string url = ToLua.CheckString(L, 1);
                UtilU3d.RequestGet(url, 60);
                return 0;
            }
            else if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
            {
                string url = ToLua.CheckString(L, 1);
                // lua_tonumber is enough here because slot 2 was already checked as a number; the
                // cast truncates, so 2.9 becomes a timeout of 2.
                int timeout = (int)LuaDLL.lua_tonumber(L, 2);
                UtilU3d.RequestGet(url, timeout);
                return 0;
            }
            else if (count == 2 && TypeChecker.CheckTypes<Action<bool, string>>(L, 2))
            {
                string url = ToLua.CheckString(L, 1);
                // TypeChecker has already matched the slot to the delegate type; CheckDelegate
                // turns the Lua function into that delegate.
                Action<bool, string> callback = (Action<bool, string>)ToLua.CheckDelegate<Action<bool, string>>(L, 2);
                ToLua.IsNull(callback);
                UtilU3d.RequestGet(url, callback, 60);
                return 0;
            }
            else if (count == 3)
            {
                // Three arguments are taken with no type pre-check; CheckDelegate and
                // luaL_checknumber raise a Lua error if slot 2 is not a function or slot 3 is not
                // a number.
                string url = ToLua.CheckString(L, 1);
                Action<bool, string> callback = (Action<bool, string>)ToLua.CheckDelegate<Action<bool, string>>(L, 2);
                int timeout = (int)LuaDLL.luaL_checknumber(L, 3);
                UtilU3d.RequestGet(url, callback, timeout);
                return 0;
            }
            // Reached when the count is not 1 to 3, or when two arguments are given and slot 2 is
            // neither a number nor a function.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: UtilU3d.RequestGet");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Same dispatch as RequestGet moved one slot right: url and body strings come first, then an
    /// optional timeout or callback in slot 3, or a callback and timeout in slots 3 and 4; the
    /// timeout defaults to 60.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RequestPost(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                string url = ToLua.CheckString(L, 1);
                string body = ToLua.CheckString(L, 2);
                UtilU3d.RequestPost(url, body, 60);
                return 0;
            }
            else if (count == 3 && TypeChecker.CheckTypes<int>(L, 3))
            {
                string url = ToLua.CheckString(L, 1);
                string body = ToLua.CheckString(L, 2);
                int timeout = (int)LuaDLL.lua_tonumber(L, 3);
                UtilU3d.RequestPost(url, body, timeout);
                return 0;
            }
            else if (count == 3 && TypeChecker.CheckTypes<Action<bool, string>>(L, 3))
            {
                string url = ToLua.CheckString(L, 1);
                string body = ToLua.CheckString(L, 2);
                Action<bool, string> callback = (Action<bool, string>)ToLua.CheckDelegate<Action<bool, string>>(L, 3);
                ToLua.IsNull(callback);
                UtilU3d.RequestPost(url, body, callback, 60);
                return 0;
            }
            else if (count == 4)
            {
                string url = ToLua.CheckString(L, 1);
                string body = ToLua.CheckString(L, 2);
                Action<bool, string> callback = (Action<bool, string>)ToLua.CheckDelegate<Action<bool, string>>(L, 3);
                int timeout = (int)LuaDLL.luaL_checknumber(L, 4);
                UtilU3d.RequestPost(url, body, callback, timeout);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: UtilU3d.RequestPost");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Mirrors RequestPost, except that slot 2 must hold a WWWForm userdata; CheckObject raises a
    /// Lua error for any other type.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RequestPostWWWForm(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                string url = ToLua.CheckString(L, 1);
                // The cast only changes the static type, since CheckObject has already verified
                // what slot 2 holds.
                WWWForm body = (WWWForm)ToLua.CheckObject<WWWForm>(L, 2);
                UtilU3d.RequestPostWWWForm(url, body, 60);
                return 0;
            }
            else if (count == 3 && TypeChecker.CheckTypes<int>(L, 3))
            {
                string url = ToLua.CheckString(L, 1);
                WWWForm body = (WWWForm)ToLua.CheckObject<WWWForm>(L, 2);
                int timeout = (int)LuaDLL.lua_tonumber(L, 3);
                UtilU3d.RequestPostWWWForm(url, body, timeout);
                return 0;
            }
            else if (count == 3 && TypeChecker.CheckTypes<Action<bool, string>>(L, 3))
            {
                string url = ToLua.CheckString(L, 1);
                WWWForm body = (WWWForm)ToLua.CheckObject<WWWForm>(L, 2);
                Action<bool, string> callback = (Action<bool, string>)ToLua.CheckDelegate<Action<bool, string>>(L, 3);
                ToLua.IsNull(callback);
                UtilU3d.RequestPostWWWForm(url, body, callback, 60);
                return 0;
            }
            else if (count == 4)
            {
                string url = ToLua.CheckString(L, 1);
                WWWForm body = (WWWForm)ToLua.CheckObject<WWWForm>(L, 2);
                Action<bool, string> callback = (Action<bool, string>)ToLua.CheckDelegate<Action<bool, string>>(L, 3);
                int timeout = (int)LuaDLL.luaL_checknumber(L, 4);
                UtilU3d.RequestPostWWWForm(url, body, callback, timeout);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: UtilU3d.RequestPostWWWForm");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// The callback is required here, so only three or four arguments are accepted: (url, path,
    /// callback) with timeout 60, or the same followed by an explicit timeout.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Download(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                string url = ToLua.CheckString(L, 1);
                string path = ToLua.CheckString(L, 2);
                Action<bool, string> callback = (Action<bool, string>)ToLua.CheckDelegate<Action<bool, string>>(L, 3);
                UtilU3d.Download(url, path, callback, 60);
                return 0;
            }
            else if (count == 4)
            {
                string url = ToLua.CheckString(L, 1);
                string path = ToLua.CheckString(L, 2);
                Action<bool, string> callback = (Action<bool, string>)ToLua.CheckDelegate<Action<bool, string>>(L, 3);
                int timeout = (int)LuaDLL.luaL_checknumber(L, 4);
                UtilU3d.Download(url, path, callback, timeout);
                return 0;
            }
            // Reached only when the argument count is neither 3 nor 4.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: UtilU3d.Download");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes the same argument shapes as Download, but UtilU3d.Upload returns a bool, which is
    /// pushed as a single Lua boolean result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Upload(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                string url = ToLua.CheckString(L, 1);
                string path = ToLua.CheckString(L, 2);
                Action<bool, string> callback = (Action<bool, string>)ToLua.CheckDelegate<Action<bool, string>>(L, 3);
                bool o = UtilU3d.Upload(url, path, callback, 60);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 4)
            {
                string url = ToLua.CheckString(L, 1);
                string path = ToLua.CheckString(L, 2);
                Action<bool, string> callback = (Action<bool, string>)ToLua.CheckDelegate<Action<bool, string>>(L, 3);
                int timeout = (int)LuaDLL.luaL_checknumber(L, 4);
                bool o = UtilU3d.Upload(url, path, callback, timeout);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            // Reached only when the argument count is neither 3 nor 4.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: UtilU3d.Upload");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes a base64 string plus width and height numbers, truncated to ints, and returns the
    /// Texture2D that UtilU3d builds from them.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Base64StringToTexture(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:Base64StringToTexture");
            ToLua.CheckArgsCount(L, 3);
            ToLuaProfile.AddProfileEndSample("l2c:Base64StringToTexture");
            string b64 = ToLua.CheckString(L, 1);
            int w = (int)LuaDLL.luaL_checknumber(L, 2);
            int h = (int)LuaDLL.luaL_checknumber(L, 3);
            UnityEngine.Texture2D tex = UtilU3d.Base64StringToTexture(b64, w, h);
            // PushSealed pushes the texture using the metatable of the Texture2D type itself,
            // without looking up the runtime type.
            ToLua.PushSealed(L, tex);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes exactly two strings, the source text and the key string, and returns the string
    /// UtilU3d.SHA256WithRSA produces as one Lua string.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SHA256WithRSA(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:SHA256WithRSA");
            ToLua.CheckArgsCount(L, 2);
            ToLuaProfile.AddProfileEndSample("l2c:SHA256WithRSA");
            string src = ToLua.CheckString(L, 1);	
            string prk = ToLua.CheckString(L, 2);
            string res = UtilU3d.SHA256WithRSA(src, prk);
            LuaDLL.lua_pushstring(L, res);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
