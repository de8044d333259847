/*
 * Exposes ClickableObject's SetClickListener and SetClickable to Lua through ToLua. Each callback
 * expects the object as the first stack value, reads one argument, calls the method and returns no
 * values.
 */
using System;
using LuaInterface;

public class ClickableObjectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ClickableObject), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("SetClickListener", SetClickListener);
		L.RegFunction("SetClickable", SetClickable);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetClickListener(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetClickListener");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetClickListener");
			// Position 1 is checked as a ClickableObject, so calls use the colon form, such as
			// obj:SetClickable(true), which gives the count of 2 checked above.
			ClickableObject obj = (ClickableObject)ToLua.CheckObject(L, 1, typeof(ClickableObject));
			// Position 2 is converted to a parameterless System.Action, which is then handed to
			// SetClickListener.
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			obj.SetClickListener(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetClickable(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetClickable");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetClickable");
			ClickableObject obj = (ClickableObject)ToLua.CheckObject(L, 1, typeof(ClickableObject));
			// luaL_checkboolean reads position 2 as the bool that is passed to SetClickable.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetClickable(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
