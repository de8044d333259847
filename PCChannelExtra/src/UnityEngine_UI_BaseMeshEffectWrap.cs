/*
 * Exposes BaseMeshEffect to Lua through ToLua. Register declares the class with UIBehaviour as its
 * Lua base, then binds a tostring metamethod and a uiData property to the two static callbacks
 * below. Each callback reads the target object from Lua stack slot 1 and returns how many values
 * it pushed. Any exception is turned into a Lua error.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UnityEngine_UI_BaseMeshEffectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(BaseMeshEffect), typeof(UIBehaviour));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("uiData", new LuaCSFunction(get_uiData), new LuaCSFunction(set_uiData));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uiData(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.UI.BaseMeshEffect.uiData");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			BaseMeshEffect obj = (BaseMeshEffect)o;
			UIData ret = obj.uiData;
			ToLua.Push(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.UI.BaseMeshEffect.uiData");
			// One value, the uiData, is left on the Lua stack, so 1 is returned.
			return 1;
		}
		catch (Exception e)
		{
			// If ToObject itself threw, o is still null when it is handed to the error report
			// along with the nil-index message.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uiData(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UnityEngine.UI.BaseMeshEffect uiData");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			BaseMeshEffect obj = (BaseMeshEffect)o;
			UIData arg0 = (UIData)ToLua.CheckObject<UIData>(L, 2);
			obj.uiData = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set UnityEngine.UI.BaseMeshEffect uiData");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiData on a nil value");
		}
	}
}
