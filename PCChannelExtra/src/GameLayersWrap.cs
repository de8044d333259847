/*
 * Exposes the GameLayers constants to Lua as a static table of that name. Register fills it with
 * eight fields, each with a getter and a null setter, so Lua can read the layer indices but not
 * assign them. Every getter pushes its constant as a Lua integer and reports one result, and any
 * exception is turned into a Lua error instead of escaping into the native caller. The values are
 * read from GameLayers, so the Lua table follows the C# constants.
 */
using System;
using LuaInterface;

public class GameLayersWrap
{
	public static void Register(LuaState L)
	{
		// A static-library table rather than a class, since GameLayers has no instances.
		L.BeginStaticLibs("GameLayers");
		L.RegVar("Default", get_Default, null);
		L.RegVar("Walkable", get_Walkable, null);
		L.RegVar("Invisible", get_Invisible, null);
		L.RegVar("ImportantCullingDec1", get_ImportantCullingDec1, null);
		L.RegVar("ImportantCullingDec2", get_ImportantCullingDec2, null);
		L.RegVar("ImportantCulling1", get_ImportantCulling1, null);
		L.RegVar("ImportantCulling2", get_ImportantCulling2, null);
		L.RegVar("ImportantCullingMax", get_ImportantCullingMax, null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Default(IntPtr L)
	{
		try
		{
			// Pushed as an integer, so Lua sees 0, not 0.0.
			LuaDLL.lua_pushinteger(L, GameLayers.Default);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Walkable(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, GameLayers.Walkable);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Invisible(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, GameLayers.Invisible);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ImportantCullingDec1(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, GameLayers.ImportantCullingDec1);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ImportantCullingDec2(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, GameLayers.ImportantCullingDec2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ImportantCulling1(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, GameLayers.ImportantCulling1);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ImportantCulling2(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, GameLayers.ImportantCulling2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ImportantCullingMax(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, GameLayers.ImportantCullingMax);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
