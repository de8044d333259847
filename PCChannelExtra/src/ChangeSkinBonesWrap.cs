/*
 * Exposes the static ChangeSkinBones API to Lua through ToLua. Register adds a Lua class for
 * ChangeSkinBones and maps each Lua name to one static callback below. Every callback follows the
 * same path: it opens a profiler sample, checks the exact argument count on the Lua stack, closes
 * the sample, reads and type-checks each argument by stack position, calls the matching static C#
 * method, then pushes any result and returns how many values it pushed. A C# exception thrown
 * inside a callback is caught and handed to LuaDLL.toluaL_exception, which reports it to the Lua
 * caller as an error rather than letting it cross the native boundary.
 */
using System;
using LuaInterface;

public class ChangeSkinBonesWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass opens the Lua class for ChangeSkinBones with System.Object as its base, and
		// the RegFunction calls below sit between it and EndClass so they are added to that class.
		L.BeginClass(typeof(ChangeSkinBones), typeof(System.Object));
		L.RegFunction("OnGameStop", OnGameStop);
		// The Lua name is spelled Upate, the same as the C# method, so Lua scripts must use that
		// spelling.
		L.RegFunction("Upate", Upate);
		L.RegFunction("CreateInId", CreateInId);
		L.RegFunction("CreateAndAttachInId", CreateAndAttachInId);
		L.RegFunction("ChangeSkinAllPartAsync", ChangeSkinAllPartAsync);
		L.RegFunction("CancelChangeSkinAllPart", CancelChangeSkinAllPart);
		L.RegFunction("AddChangeSkin", AddChangeSkin);
		L.RegFunction("RemoveChangeSkin", RemoveChangeSkin);
		// Mapping __tostring to ToLua.op_ToString makes Lua's tostring() work on a ChangeSkinBones
		// value.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// This attribute marks the method as a native callback of type LuaCSFunction, which AOT builds
	/// such as IL2CPP need before native Lua can call a managed method.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnGameStop(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnGameStop");
			// A count of zero means the call must pass no arguments, so
			// ChangeSkinBones.OnGameStop() passes, but a colon call, which adds a self value,
			// fails this check.
			ToLua.CheckArgsCount(L, 0);
			// The profiler sample ends here, before the C# call, so it measures only the argument
			// check.
			ToLuaProfile.AddProfileEndSample("l2c:OnGameStop");
			ChangeSkinBones.OnGameStop();
			// Returning 0 tells Lua that this call yields no results.
			return 0;
		}
		catch (Exception e)
		{
			// toluaL_exception turns the caught exception into a Lua error, and its return value
			// becomes this function's result.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Upate(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Upate");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:Upate");
			// This call is made with no arguments, like OnGameStop, and it returns nothing to Lua.
			ChangeSkinBones.Upate();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateInId(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:CreateInId");
			ToLua.CheckArgsCount(L, 7);
			ToLuaProfile.AddProfileEndSample("l2c:CreateInId");
			// luaL_checknumber raises an error for a non-number and returns a double. The int cast
			// drops the fraction toward zero, so 3.9 becomes 3 and -3.9 becomes -3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Position 3 must hold a value that ToLua can turn into an Action<int, GameObject>.
			// That callback is passed to CreateInId unchanged.
			System.Action<System.Int32,UnityEngine.GameObject> arg2 = (System.Action<System.Int32,UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<System.Int32,UnityEngine.GameObject>>(L, 3);
			// The load priority is read as an object and checked against the LoadPriority type
			// before the cast.
			SrpEngine.WebGL.WebGLLoadUtility.LoadPriority arg3 = (SrpEngine.WebGL.WebGLLoadUtility.LoadPriority)ToLua.CheckObject(L, 4, typeof(SrpEngine.WebGL.WebGLLoadUtility.LoadPriority));
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
			int arg5 = (int)LuaDLL.luaL_checknumber(L, 6);
			int arg6 = (int)LuaDLL.luaL_checknumber(L, 7);
			int o = ChangeSkinBones.CreateInId(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			// The int result is pushed as a Lua integer, and the 1 returned below tells Lua there
			// is one return value.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateAndAttachInId(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:CreateAndAttachInId");
			ToLua.CheckArgsCount(L, 7);
			ToLuaProfile.AddProfileEndSample("l2c:CreateAndAttachInId");
			// This method reads the same seven arguments as CreateInId, in the same positions and
			// with the same types. Only the called method differs.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Action<System.Int32,UnityEngine.GameObject> arg2 = (System.Action<System.Int32,UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<System.Int32,UnityEngine.GameObject>>(L, 3);
			SrpEngine.WebGL.WebGLLoadUtility.LoadPriority arg3 = (SrpEngine.WebGL.WebGLLoadUtility.LoadPriority)ToLua.CheckObject(L, 4, typeof(SrpEngine.WebGL.WebGLLoadUtility.LoadPriority));
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
			int arg5 = (int)LuaDLL.luaL_checknumber(L, 6);
			int arg6 = (int)LuaDLL.luaL_checknumber(L, 7);
			int o = ChangeSkinBones.CreateAndAttachInId(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ChangeSkinAllPartAsync(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ChangeSkinAllPartAsync");
			ToLua.CheckArgsCount(L, 7);
			ToLuaProfile.AddProfileEndSample("l2c:ChangeSkinAllPartAsync");
			// Position 1 must be a ChangeSkin object. Each of the three ActorRender arguments that
			// follow is checked the same way.
			ChangeSkin arg0 = (ChangeSkin)ToLua.CheckObject<ChangeSkin>(L, 1);
			ActorRender arg1 = (ActorRender)ToLua.CheckObject<ActorRender>(L, 2);
			ActorRender arg2 = (ActorRender)ToLua.CheckObject<ActorRender>(L, 3);
			ActorRender arg3 = (ActorRender)ToLua.CheckObject<ActorRender>(L, 4);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
			int arg5 = (int)LuaDLL.luaL_checknumber(L, 6);
			int arg6 = (int)LuaDLL.luaL_checknumber(L, 7);
			// Nothing is pushed after this call, so from Lua it returns no value.
			ChangeSkinBones.ChangeSkinAllPartAsync(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CancelChangeSkinAllPart(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:CancelChangeSkinAllPart");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:CancelChangeSkinAllPart");
			// The cancel call takes the same ChangeSkin object that was passed first to
			// ChangeSkinAllPartAsync.
			ChangeSkin arg0 = (ChangeSkin)ToLua.CheckObject<ChangeSkin>(L, 1);
			ChangeSkinBones.CancelChangeSkinAllPart(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddChangeSkin(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddChangeSkin");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:AddChangeSkin");
			// AddChangeSkin and RemoveChangeSkin take a ChangeSkinBone, not a ChangeSkin, so
			// passing a ChangeSkin fails this type check.
			ChangeSkinBone arg0 = (ChangeSkinBone)ToLua.CheckObject<ChangeSkinBone>(L, 1);
			ChangeSkinBones.AddChangeSkin(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveChangeSkin(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:RemoveChangeSkin");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:RemoveChangeSkin");
			ChangeSkinBone arg0 = (ChangeSkinBone)ToLua.CheckObject<ChangeSkinBone>(L, 1);
			ChangeSkinBones.RemoveChangeSkin(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
