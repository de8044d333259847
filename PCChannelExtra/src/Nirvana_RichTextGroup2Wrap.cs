/*
 * Binds RichTextGroup2 to Lua. SetPool is static and takes a Transform and a Lua function. Clear,
 * AddText and AddObject take the component in slot 1, so Lua calls them with colon syntax. Each
 * callback checks its argument count, converts the stack values to C# types, calls RichTextGroup2
 * and returns no values to Lua. C# exceptions come back as Lua errors.
 */
using LuaInterface;
using Nirvana;
using System;
using UnityEngine;

public class Nirvana_RichTextGroup2Wrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(RichTextGroup2), typeof(MonoBehaviour), null);
		L.RegFunction("SetPool", new LuaCSFunction(Nirvana_RichTextGroup2Wrap.SetPool));
		L.RegFunction("Clear", new LuaCSFunction(Nirvana_RichTextGroup2Wrap.Clear));
		L.RegFunction("AddText", new LuaCSFunction(Nirvana_RichTextGroup2Wrap.AddText));
		L.RegFunction("AddObject", new LuaCSFunction(Nirvana_RichTextGroup2Wrap.AddObject));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPool(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetPool");
			// Two arguments with no receiver: the Transform in slot 1 and the Lua function in slot
			// 2.
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetPool");
			Transform container = (Transform)ToLua.CheckObject<Transform>(L, 1);
			// CheckDelegate wraps the Lua function in slot 2 as an Action<GameObject>, which
			// SetPool receives along with the Transform.
			Action<GameObject> delAction = (Action<GameObject>)ToLua.CheckDelegate<Action<GameObject>>(L, 2);
			RichTextGroup2.SetPool(container, delAction);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Clear");
			// Clear needs only the receiver, as in group:Clear().
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Clear");
			RichTextGroup2 richTextGroup = (RichTextGroup2)ToLua.CheckObject(L, 1, typeof(RichTextGroup2));
			richTextGroup.Clear();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddText(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddText");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:AddText");
			RichTextGroup2 richTextGroup = (RichTextGroup2)ToLua.CheckObject(L, 1, typeof(RichTextGroup2));
			// The text to append is read from slot 2; slot 1 is the RichTextGroup2 it is added to.
			string content = ToLua.CheckString(L, 2);
			richTextGroup.AddText(content);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddObject(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddObject");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:AddObject");
			RichTextGroup2 richTextGroup = (RichTextGroup2)ToLua.CheckObject(L, 1, typeof(RichTextGroup2));
			// CheckObject requires a GameObject in slot 2. Any other type raises a Lua error
			// before AddObject runs.
			GameObject go = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			richTextGroup.AddObject(go);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
