/*
 * Exposes the url and URL string members of Nirvana.LoadRawImageURL to Lua as read/write
 * properties. Register builds the Lua class table and attaches a getter and setter for each
 * member. Every callback reads the component from Lua stack slot 1 and wraps its work in a named
 * profiler sample. Any exception it throws becomes a Lua error.
 */
using System;
using LuaInterface;

public class Nirvana_LoadRawImageURLWrap
{
	public static void Register(LuaState L)
    {
		// Naming MonoBehaviour as the base ties this class table to that type's binding.
		L.BeginClass(typeof(Nirvana.LoadRawImageURL), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Lua keys are case-sensitive, so url and URL are two separate properties, each bound to
		// its own member.
		L.RegVar("url", get_url, set_url);
		L.RegVar("URL", get_URL, set_URL);
		L.EndClass();
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_url(IntPtr L)
	{
		object o = null;
try{
		ToLuaProfile.AddProfileBeginSample("l2c:get Nirvana.LoadRawImageURL.url");			
		o = ToLua.ToObject(L, 1);
        ToLua.IsNull(o);
		// If slot 1 holds some other type, this cast throws, and the catch reports it with the
		// same nil-index message.
		Nirvana.LoadRawImageURL arg0 = (Nirvana.LoadRawImageURL)o;
		string o1 = arg0.url;
		LuaDLL.lua_pushstring(L, o1);
		ToLuaProfile.AddProfileEndSample("l2c:get Nirvana.LoadRawImageURL.url");
		// Returning 1 tells Lua that the pushed string is the single result.
		return 1;
        }
	catch(Exception e)
	{ 
		return LuaDLL.toluaL_exception(L, e, o, "attempt to index url on a nil value"); 
	}
}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_URL(IntPtr L)
	{
		object o = null;
try{
		ToLuaProfile.AddProfileBeginSample("l2c:get Nirvana.LoadRawImageURL.URL");			
		o = ToLua.ToObject(L, 1);
        ToLua.IsNull(o);
		Nirvana.LoadRawImageURL arg0 = (Nirvana.LoadRawImageURL)o;
		string o1 = arg0.URL;
		LuaDLL.lua_pushstring(L, o1);
		ToLuaProfile.AddProfileEndSample("l2c:get Nirvana.LoadRawImageURL.URL");
		return 1;
        }
	catch(Exception e)
	{ 
		return LuaDLL.toluaL_exception(L, e, o, "attempt to index URL on a nil value"); 
	}
}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_url(IntPtr L)
	{
		object o = null;
try{
		ToLuaProfile.AddProfileBeginSample("l2c:set Nirvana.LoadRawImageURL url");
		o = ToLua.ToObject(L, 1);
        ToLua.IsNull(o);
		Nirvana.LoadRawImageURL arg0 = (Nirvana.LoadRawImageURL)o;
		// The new value in slot 2 is checked before the assignment, so a rejected value leaves url
		// unchanged.
		string arg1 = ToLua.CheckString(L, 2);
		arg0.url = arg1;
		ToLuaProfile.AddProfileEndSample("l2c:set Nirvana.LoadRawImageURL url");
		// Zero results, because a Lua assignment expects nothing back.
		return 0;
        }
	catch(Exception e)
	{ 
		return LuaDLL.toluaL_exception(L, e, o, "attempt to index url on a nil value"); 
	}
}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_URL(IntPtr L)
	{
		object o = null;
try{
		ToLuaProfile.AddProfileBeginSample("l2c:set Nirvana.LoadRawImageURL URL");
		o = ToLua.ToObject(L, 1);
        ToLua.IsNull(o);
		Nirvana.LoadRawImageURL arg0 = (Nirvana.LoadRawImageURL)o;
		string arg1 = ToLua.CheckString(L, 2);
		arg0.URL = arg1;
		ToLuaProfile.AddProfileEndSample("l2c:set Nirvana.LoadRawImageURL URL");
		return 0;
        }
	catch(Exception e)
	{ 
		return LuaDLL.toluaL_exception(L, e, o, "attempt to index URL on a nil value"); 
	}
}

}
