/*
 * Exposes UI3DModel to Lua scripts through tolua. Register binds six methods plus __tostring on a
 * class table whose base is MonoBehaviour. Each static callback reads the UI3DModel receiver at
 * stack index 1 and any argument after it, calls the matching component method, and returns how
 * many values it pushed back. Any exception thrown while checking arguments or running the call
 * becomes a Lua error through toluaL_exception instead of crossing the native boundary.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

public class UI3DModelWrap
{
	/// <summary>
	/// Must run while the LuaState is registering classes; BeginClass opens the class table and
	/// EndClass closes it, so every RegFunction call has to sit between them.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UI3DModel), typeof(MonoBehaviour), (string)null);
		L.RegFunction("GetTarget", new LuaCSFunction(GetTarget));
		L.RegFunction("SetIsGrey", new LuaCSFunction(SetIsGrey));
		L.RegFunction("SetIsSupportClip", new LuaCSFunction(SetIsSupportClip));
		L.RegFunction("SetUI3DOverrideOrder", new LuaCSFunction(SetUI3DOverrideOrder));
		L.RegFunction("OnAddGameobject", new LuaCSFunction(OnAddGameobject));
		L.RegFunction("OnRemoveGameObject", new LuaCSFunction(OnRemoveGameObject));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua call this static method under ahead-of-time compilation. Each
	/// callback returns the count of values it left on the Lua stack: 1 for this getter and 0 for
	/// the setters below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTarget(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetTarget");
			ToLua.CheckArgsCount(L, 1);
			// The profile sample closes right after the argument-count check, so the timed span
			// covers only that check and not the component call.
			ToLuaProfile.AddProfileEndSample("l2c:GetTarget");
			UI3DModel obj = (UI3DModel)ToLua.CheckObject<UI3DModel>(L, 1);
			GameObject o = obj.GetTarget();
			// GameObject is a sealed type, so the sealed push can use its static type directly
			// instead of looking up the runtime type.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIsGrey(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsGrey");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsGrey");
			UI3DModel obj = (UI3DModel)ToLua.CheckObject<UI3DModel>(L, 1);
			bool p = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIsGrey(p);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIsSupportClip(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsSupportClip");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsSupportClip");
			UI3DModel obj = (UI3DModel)ToLua.CheckObject<UI3DModel>(L, 1);
			bool p = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIsSupportClip(p);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUI3DOverrideOrder(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetUI3DOverrideOrder");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetUI3DOverrideOrder");
			UI3DModel obj = (UI3DModel)ToLua.CheckObject<UI3DModel>(L, 1);
			// The Lua number arrives as a double and the cast truncates toward zero, so 3.9
			// becomes 3 and -1.5 becomes -1.
			int p = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.SetUI3DOverrideOrder(p);			
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAddGameobject(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnAddGameobject");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnAddGameobject");
			UI3DModel uI3DModel = (UI3DModel)ToLua.CheckObject<UI3DModel>(L, 1);
			// Unlike the receiver, the second argument is checked with the non-generic overload
			// against typeof(GameObject); a value of another type raises a Lua argument error
			// before OnAddGameobject runs.
			GameObject target = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			uI3DModel.OnAddGameobject(target);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnRemoveGameObject(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnRemoveGameObject");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnRemoveGameObject");
			UI3DModel uI3DModel = (UI3DModel)ToLua.CheckObject<UI3DModel>(L, 1);
			GameObject target = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			uI3DModel.OnRemoveGameObject(target);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}
}
