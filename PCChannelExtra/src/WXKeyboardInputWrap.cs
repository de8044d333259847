/// <summary>
/// Binds the key listener methods of WXKeyboardInput to Lua through ToLua. Lua gets the object for
/// these calls from the read-only Instance field. Each add or remove function checks for exactly
/// two stack values, reads the object at index 1, converts index 2 to an Action&lt;string&gt; and
/// forwards it. Listener storage belongs to WXKeyboardInput; this wrapper keeps no state of its
/// own.
/// </summary>
public class WXKeyboardInputWrap
{
	public static void Register(LuaInterface.LuaState L)
	{

		L.BeginClass(typeof(WXKeyboardInput), typeof(System.Object), null);
		L.RegFunction("AddOnKeyUpListener", AddOnKeyUpListener);
		L.RegFunction("RemoveOnKeyUpListener", RemoveOnKeyUpListener);
		L.RegFunction("AddOnKeyDownListener", AddOnKeyDownListener);
		L.RegFunction("RemoveOnKeyDownListener", RemoveOnKeyDownListener);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// No setter is registered, so Lua can read Instance but has no C# path here to assign it.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddOnKeyUpListener(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddOnKeyUpListener");
			// There are two stack values: the WXKeyboardInput at index 1, supplied as self by
			// colon syntax such as kb:AddOnKeyUpListener(f), and the callback at index 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:AddOnKeyUpListener");
			// Raises a Lua error when index 1 is not a WXKeyboardInput, for example if the method
			// is called with a dot and an unrelated first value.
			WXKeyboardInput obj = (WXKeyboardInput)LuaInterface.ToLua.CheckObject<WXKeyboardInput>(L, 1);
			System.Action<string> arg0 = (System.Action<string>)LuaInterface.ToLua.CheckDelegate<System.Action<string>>(L, 2);
			obj.AddOnKeyUpListener(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveOnKeyUpListener(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:RemoveOnKeyUpListener");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:RemoveOnKeyUpListener");
			WXKeyboardInput obj = (WXKeyboardInput)LuaInterface.ToLua.CheckObject<WXKeyboardInput>(L, 1);
			System.Action<string> arg0 = (System.Action<string>)LuaInterface.ToLua.CheckDelegate<System.Action<string>>(L, 2);
			// Removal receives a delegate that CheckDelegate builds from the Lua function. Whether
			// it matches one added earlier depends on how WXKeyboardInput and ToLua compare
			// delegates.
			obj.RemoveOnKeyUpListener(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddOnKeyDownListener(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddOnKeyDownListener");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:AddOnKeyDownListener");
			WXKeyboardInput obj = (WXKeyboardInput)LuaInterface.ToLua.CheckObject<WXKeyboardInput>(L, 1);
			System.Action<string> arg0 = (System.Action<string>)LuaInterface.ToLua.CheckDelegate<System.Action<string>>(L, 2);
			obj.AddOnKeyDownListener(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveOnKeyDownListener(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:RemoveOnKeyDownListener");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:RemoveOnKeyDownListener");
			WXKeyboardInput obj = (WXKeyboardInput)LuaInterface.ToLua.CheckObject<WXKeyboardInput>(L, 1);
			System.Action<string> arg0 = (System.Action<string>)LuaInterface.ToLua.CheckDelegate<System.Action<string>>(L, 2);
			obj.RemoveOnKeyDownListener(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get WXKeyboardInput.Instance");
			// Pushes whatever WXKeyboardInput.Instance holds at read time, so each read from Lua
			// reflects the current value rather than one captured at registration.
			LuaInterface.ToLua.PushObject(L, WXKeyboardInput.Instance);
			ToLuaProfile.AddProfileEndSample("l2c:get WXKeyboardInput.Instance");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
