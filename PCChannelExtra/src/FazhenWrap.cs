/*
 * Binds Fazhen to Lua with three methods taking a size vector, a Y rotation and two numbers for
 * Play. Each checks the exact argument count including self, converts the Lua values to Unity or
 * float types, calls the component and returns no results.
 */
using System;
using LuaInterface;
using UnityEngine;

public class FazhenWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Fazhen), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("SetSize", SetSize);
		L.RegFunction("SetRotateY", SetRotateY);
		L.RegFunction("Play", Play);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSize(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetSize");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetSize");
			Fazhen obj = (Fazhen)ToLua.CheckObject(L, 1, typeof(Fazhen));
			// Slot 2 is read as a Vector2 value and passed by copy.
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.SetSize(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRotateY(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetRotateY");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetRotateY");
			Fazhen obj = (Fazhen)ToLua.CheckObject(L, 1, typeof(Fazhen));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetRotateY(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Play");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:Play");
			Fazhen obj = (Fazhen)ToLua.CheckObject(L, 1, typeof(Fazhen));
			// Both numbers are narrowed from double to float in stack order, so obj:Play(a, b)
			// passes a then b.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.Play(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
