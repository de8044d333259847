/*
 * Exposes the Stop method of RuntimeAssetHelper.WriteHandle to Lua; the class is registered with
 * no base type.
 */
using System;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;

public class RuntimeAssetHelper_WriteHandleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(RuntimeAssetHelper.WriteHandle), null);
		L.RegFunction("Stop", Stop);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Stop");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Stop");
			// CheckObject with the explicit type raises an error unless slot 1 holds a
			// WriteHandle.
			RuntimeAssetHelper.WriteHandle obj = (RuntimeAssetHelper.WriteHandle)ToLua.CheckObject(L, 1, typeof(RuntimeAssetHelper.WriteHandle));
			obj.Stop();
			// SetBack writes obj into slot 1 again after Stop, so the Lua-side value matches the
			// handle as it stands after the call.
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
