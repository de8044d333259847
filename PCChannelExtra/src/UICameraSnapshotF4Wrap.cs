/*
 * Exposes UICameraSnapshotF4 to Lua: Register binds five methods plus __tostring under a class
 * table whose base is MonoBehaviour. Each callback checks the exact argument count, takes the
 * component from stack index 1 and at most one further argument, and forwards the call to the
 * component method of the same name. It then returns 0 values; exceptions are converted into Lua
 * errors.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

public class UICameraSnapshotF4Wrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UICameraSnapshotF4), typeof(MonoBehaviour), (string)null);
		L.RegFunction("SetCloseMainCameraFunc", new LuaCSFunction(SetCloseMainCameraFunc));
		L.RegFunction("SetIsUseOverrideIntermediate", new LuaCSFunction(SetIsUseOverrideIntermediate));
		L.RegFunction("SnapShot", new LuaCSFunction(SnapShot));
		L.RegFunction("DelSnapShotImg", new LuaCSFunction(DelSnapShotImg));
		L.RegFunction("SetSceneVolumeEnable", new LuaCSFunction(SetSceneVolumeEnable));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCloseMainCameraFunc(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetCloseMainCameraFunc");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetCloseMainCameraFunc");
			UICameraSnapshotF4 obj = (UICameraSnapshotF4)ToLua.CheckObject<UICameraSnapshotF4>(L, 1);
			// The second argument must be a Lua function. It is wrapped as a LuaFunction object
			// before being handed to the component.
			LuaFunction p = ToLua.CheckLuaFunction(L, 2);
			obj.SetCloseMainCameraFunc(p);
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
	private static int SetIsUseOverrideIntermediate(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsUseOverrideIntermediate");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsUseOverrideIntermediate");
			UICameraSnapshotF4 obj = (UICameraSnapshotF4)ToLua.CheckObject<UICameraSnapshotF4>(L, 1);
			// luaL_checkboolean requires an actual Lua boolean at index 2. A nil or a number
			// raises an argument error rather than being coerced.
			bool p = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIsUseOverrideIntermediate(p);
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
	private static int SnapShot(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SnapShot");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SnapShot");
			UICameraSnapshotF4 obj = (UICameraSnapshotF4)ToLua.CheckObject<UICameraSnapshotF4>(L, 1);
			// The snapshot target must be a UnityEngine.UI RawImage. The call passes it through
			// and pushes nothing back, so SnapShot gives Lua no result.
			RawImage img = (RawImage)ToLua.CheckObject<RawImage>(L, 2);
			obj.SnapShot(img);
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
	private static int DelSnapShotImg(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:DelSnapShotImg");
			// Only the receiver is expected, so a call with any extra argument fails the count
			// check before the component is touched.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:DelSnapShotImg");
			UICameraSnapshotF4 uICameraSnapshotF = (UICameraSnapshotF4)ToLua.CheckObject<UICameraSnapshotF4>(L, 1);
			uICameraSnapshotF.DelSnapShotImg();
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
	private static int SetSceneVolumeEnable(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetSceneVolumeEnable");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetSceneVolumeEnable");
			UICameraSnapshotF4 obj = (UICameraSnapshotF4)ToLua.CheckObject<UICameraSnapshotF4>(L, 1);
			bool p = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSceneVolumeEnable(p);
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
