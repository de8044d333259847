/*
 * Publishes a Lua table named ClipboardTool whose two functions forward to Nirvana.ClipboardTool.
 * One takes a string and returns nothing, and the other takes nothing and returns one string. Each
 * checks the exact Lua argument count first, and any C# exception is turned into a Lua error
 * rather than leaving the callback.
 */
using System;
using LuaInterface;

public class Nirvana_ClipboardToolWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ClipboardTool");
		L.RegFunction("CopyTextToClipboard", CopyTextToClipboard);
		L.RegFunction("GetTextClipboard", GetTextClipboard);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyTextToClipboard(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:CopyTextToClipboard");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:CopyTextToClipboard");
			// The single argument sits at stack position 1 and is read as a string before the
			// call.
			string arg0 = ToLua.CheckString(L, 1);
			Nirvana.ClipboardTool.CopyTextToClipboard(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTextClipboard(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetTextClipboard");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetTextClipboard");
			string o = Nirvana.ClipboardTool.GetTextClipboard();
			LuaDLL.lua_pushstring(L, o);
			// The returned int is the number of results left on the Lua stack, here the one pushed
			// string.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
