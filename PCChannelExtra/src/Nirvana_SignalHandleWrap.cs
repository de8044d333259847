/*
 * Exposes SignalHandle to Lua with one method, Dispose, called as handle:Dispose(). The handle is
 * read from slot 1 and type-checked before SignalHandle.Dispose runs.
 */
using LuaInterface;
using Nirvana;
using System;

public class Nirvana_SignalHandleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SignalHandle), typeof(object), null);
		L.RegFunction("Dispose", new LuaCSFunction(Nirvana_SignalHandleWrap.Dispose));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Dispose");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Dispose");
			// A value that is not a SignalHandle in slot 1 raises a Lua error, so Dispose is never
			// reached with it.
			SignalHandle signalHandle = (SignalHandle)ToLua.CheckObject(L, 1, typeof(SignalHandle));
			signalHandle.Dispose();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
