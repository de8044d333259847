/*
 * Exposes the static EmbedWebView API to Lua as a library of five functions. Each function is a
 * callback that reads its arguments off the Lua stack and forwards them to the matching
 * EmbedWebView static method. Each one pushes nothing back, so it returns zero. An exception
 * raised while reading arguments or inside the forwarded call is caught and passed to
 * LuaDLL.toluaL_exception, so it surfaces in Lua as an error. Register must run against a LuaState
 * before Lua code can call these names.
 */
using System;
using LuaInterface;

public class EmbedWebViewWrap
{
	public static void Register(LuaState L)
	{
		// Every function registered between BeginStaticLibs and EndStaticLibs becomes a field of
		// the EmbedWebView table in Lua.
		L.BeginStaticLibs("EmbedWebView");
		L.RegFunction("AddListener", new LuaCSFunction(AddListener));
		L.RegFunction("AddCloseListener", new LuaCSFunction(AddCloseListener));
		L.RegFunction("Close", new LuaCSFunction(Close));
		L.RegFunction("Open", new LuaCSFunction(Open));
		L.RegFunction("SetCloseBtnEnabled", new LuaCSFunction(SetCloseBtnEnabled));
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddListener(IntPtr L)
	{
		try
		{
			// The profiler sample covers only the argument-count check; the delegate conversion
			// and the listener call run outside it.
			ToLuaProfile.AddProfileBeginSample("l2c:AddListener");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:AddListener");
			Action<string> gameObject = (Action<string>)ToLua.CheckDelegate<Action<string>>(L, 1);
			EmbedWebView.AddListener(gameObject);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddCloseListener(IntPtr L)
	{
		int result;
		try
		{
			// The argument count picks the branch: with none, null is passed as the listener; with
			// one, it must convert to Func<bool>; any other count raises a Lua error.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				EmbedWebView.AddCloseListener(null);
				result = 0;
			}
			else if (num == 1)
			{
				Func<bool> gameObject = ToLua.CheckDelegate<Func<bool>>(L, 1);
				EmbedWebView.AddCloseListener(gameObject);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: EmbedWebView.AddCloseListener");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Close(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Close");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:Close");
			EmbedWebView.Close();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Open(IntPtr L)
	{
		int result;
		try
		{
			// Lua numbers are truncated to int, so 12.7 arrives as 12. Argument 2 is passed as
			// right, so the Lua order is path, right, width, height, top, left, bottom.
			int num = LuaDLL.lua_gettop(L);
			// With seven arguments showCloseBtn is left out and the close button stays shown. With
			// eight it is read from argument 8.
			if (num == 7)
			{
				string path = ToLua.CheckString(L, 1);
				int x = (int)LuaDLL.luaL_checknumber(L, 2);
				int width = (int)LuaDLL.luaL_checknumber(L, 3);
				int height = (int)LuaDLL.luaL_checknumber(L, 4);
				int top = (int)LuaDLL.luaL_checknumber(L, 5);
				int left = (int)LuaDLL.luaL_checknumber(L, 6);
				int bottom = (int)LuaDLL.luaL_checknumber(L, 7);
				EmbedWebView.Open(path, left: left, top: top, right: x, bottom: bottom, width: width, height: height);
				result = 0;
			}
			else if (num == 8)
			{
				string path2 = ToLua.CheckString(L, 1);
				int x2 = (int)LuaDLL.luaL_checknumber(L, 2);
				int width2 = (int)LuaDLL.luaL_checknumber(L, 3);
				int height2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int top2 = (int)LuaDLL.luaL_checknumber(L, 5);
				int left2 = (int)LuaDLL.luaL_checknumber(L, 6);
				int bottom2 = (int)LuaDLL.luaL_checknumber(L, 7);
				// Argument 8 is checked before Open runs, so a wrong type stops the call before
				// anything is opened.
				bool showCloseBtn = LuaDLL.luaL_checkboolean(L, 8);
				EmbedWebView.Open(path2, left: left2, top: top2, right: x2, bottom: bottom2, width: width2, height: height2);
				// The close-button setting is applied only after Open has returned.
				EmbedWebView.SetCloseBtnEnabled(showCloseBtn);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: EmbedWebView.Open");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCloseBtnEnabled(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetCloseBtnEnabled");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetCloseBtnEnabled");
			bool arg = LuaDLL.luaL_checkboolean(L, 1);
			EmbedWebView.SetCloseBtnEnabled(arg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
