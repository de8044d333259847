/*
 * Registers a static Lua library named WebView whose one function, Open, passes a single string
 * argument to Nirvana.WebView.Open and returns nothing. A missing, extra or non-string argument
 * raises a Lua error.
 */
using System;
using LuaInterface;

public class Nirvana_WebViewWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("WebView");
		L.RegFunction("Open", Open);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Open(IntPtr L)
	{
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:Open");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Open");
			string arg0 = ToLua.CheckString(L, 1);
			Nirvana.WebView.Open(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

}
