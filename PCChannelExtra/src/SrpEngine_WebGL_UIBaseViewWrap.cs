/*
 * Exposes the three UIBaseView setters to Lua. Each callback expects the receiver at slot 1 and
 * one value at slot 2, converts that value, calls the instance method and returns 0. C# exceptions
 * are turned into Lua errors.
 */
using System;
using LuaInterface;

public class SrpEngine_WebGL_UIBaseViewWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.WebGL.UIBaseView), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("SetMaskBgActive", new LuaCSFunction(SetMaskBgActive));
		L.RegFunction("SetIsFullScreen", new LuaCSFunction(SetIsFullScreen));
		L.RegFunction("SetMaskBgAlpha", new LuaCSFunction(SetMaskBgAlpha));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetMaskBgActive(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetMaskBgActive");
			// Two values are expected: the receiver and the boolean flag.
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetMaskBgActive");
			SrpEngine.WebGL.UIBaseView obj = (SrpEngine.WebGL.UIBaseView)ToLua.CheckObject<SrpEngine.WebGL.UIBaseView>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetMaskBgActive(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetIsFullScreen(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsFullScreen");
			// Same layout as SetMaskBgActive: the receiver plus one boolean.
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsFullScreen");
			SrpEngine.WebGL.UIBaseView obj = (SrpEngine.WebGL.UIBaseView)ToLua.CheckObject<SrpEngine.WebGL.UIBaseView>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIsFullScreen(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetMaskBgAlpha(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetMaskBgAlpha");
			// Two values are expected: the receiver and a number for the alpha.
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetMaskBgAlpha");
			SrpEngine.WebGL.UIBaseView obj = (SrpEngine.WebGL.UIBaseView)ToLua.CheckObject<SrpEngine.WebGL.UIBaseView>(L, 1);
			// The Lua number is narrowed from double to float, and no range check is done here.
			// Whatever value Lua passes, such as 0.5 or 2, reaches SetMaskBgAlpha unchanged apart
			// from the narrowing.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetMaskBgAlpha(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
