/*
 * Exposes the float Time of an ActorQingGongObject to Lua as a read-only property on a class whose
 * Lua base is ScriptableObject. get_Time reads the object at stack index 1 and pushes its Time as
 * a Lua number.
 */
using System;
using LuaInterface;

public class ActorQingGongObjectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ActorQingGongObject), typeof(UnityEngine.ScriptableObject));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Time", get_Time, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Time(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception; a nil object
		// ends as the null-reference exception from obj.Time, which becomes a Lua error.
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get ActorQingGongObject.Time");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			ActorQingGongObject obj = (ActorQingGongObject)o;
			float ret = obj.Time;
			LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get ActorQingGongObject.Time");
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Time on a nil value");
		}
	}
}
