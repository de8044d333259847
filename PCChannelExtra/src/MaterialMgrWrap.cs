/*
 * Registers the instance methods of MaterialMgr with Lua as a class derived from
 * SrpEngine.Singleton<MaterialMgr>, so scripts call them with method syntax and the manager
 * arrives as argument 1. Each callback follows the same path: check the exact argument count,
 * convert each stack slot with CheckObject, call the C# method, then push zero or one result. A
 * wrong count or type raises a Lua error. Exceptions thrown by the manager are caught and turned
 * into Lua errors, so they do not cross the native boundary.
 */
using System;
using Nirvana;
using UnityEngine;
using Object = UnityEngine.Object;

public class MaterialMgrWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing the base type links this class to the singleton's registration, so Lua looks up
		// names not registered here on the base class.
		L.BeginClass(typeof(MaterialMgr), typeof(SrpEngine.Singleton<MaterialMgr>), null);
		L.RegFunction("OnGameStop", new LuaInterface.LuaCSFunction(OnGameStop));
		L.RegFunction("Update", new LuaInterface.LuaCSFunction(Update));
		L.RegFunction("GetClonedMaterial", new LuaInterface.LuaCSFunction(GetClonedMaterial));
		L.RegFunction("TryGetClonedMaterials", new LuaInterface.LuaCSFunction(TryGetClonedMaterials));
		L.RegFunction("GetClonedMaterials", new LuaInterface.LuaCSFunction(GetClonedMaterials));
		L.RegFunction("TryGetSharedMaterials", new LuaInterface.LuaCSFunction(TryGetSharedMaterials));
		L.RegFunction("ResumeSharedMaterials", new LuaInterface.LuaCSFunction(ResumeSharedMaterials));
		L.RegFunction("TryAddSharedMaterial", new LuaInterface.LuaCSFunction(TryAddSharedMaterial));
		L.RegFunction("TryRemoveSharedMaterial", new LuaInterface.LuaCSFunction(TryRemoveSharedMaterial));
		// Lets tostring(mgr) in Lua produce the C# object's ToString text.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Closes the block opened by BeginClass; registrations must stay between the two calls.
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as callable from native Lua code, which AOT platforms need for the
	/// delegate to be invoked.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnGameStop(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnGameStop");
			// The only expected argument is the manager itself, so a call with any extra argument
			// fails.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:OnGameStop");
			MaterialMgr obj = (MaterialMgr)LuaInterface.ToLua.CheckObject<MaterialMgr>(L, 1);
			obj.OnGameStop();
			// Returns the count of values pushed, so Lua sees no results.
			return 0;
		}
		catch (Exception e)
		{
			// Converts the exception into a Lua error and returns its result, in place of the
			// usual result count.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Update");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Update");
			MaterialMgr obj = (MaterialMgr)LuaInterface.ToLua.CheckObject<MaterialMgr>(L, 1);
			obj.Update();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClonedMaterial(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetClonedMaterial");
			// Two arguments: the manager at index 1 and the Renderer at index 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:GetClonedMaterial");
			MaterialMgr obj = (MaterialMgr)LuaInterface.ToLua.CheckObject<MaterialMgr>(L, 1);
			Renderer arg0 = (Renderer)LuaInterface.ToLua.CheckObject<Renderer>(L, 2);
			Material ret = obj.GetClonedMaterial(arg0);
			// The cast selects the UnityEngine.Object overload of Push for the returned material.
			LuaInterface.ToLua.Push(L, (Object)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TryGetClonedMaterials(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:TryGetClonedMaterials");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:TryGetClonedMaterials");
			MaterialMgr obj = (MaterialMgr)LuaInterface.ToLua.CheckObject<MaterialMgr>(L, 1);
			Renderer arg0 = (Renderer)LuaInterface.ToLua.CheckObject<Renderer>(L, 2);
			Material[] ret = obj.TryGetClonedMaterials(arg0);
			// The cast selects the Array overload, so Lua gets the whole Material[] as one value,
			// matching the return of 1.
			LuaInterface.ToLua.Push(L, (Array)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClonedMaterials(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetClonedMaterials");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:GetClonedMaterials");
			MaterialMgr obj = (MaterialMgr)LuaInterface.ToLua.CheckObject<MaterialMgr>(L, 1);
			Renderer arg0 = (Renderer)LuaInterface.ToLua.CheckObject<Renderer>(L, 2);
			Material[] ret = obj.GetClonedMaterials(arg0);
			LuaInterface.ToLua.Push(L, (Array)ret);
			// One result, the array from GetClonedMaterials.
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TryGetSharedMaterials(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:TryGetSharedMaterials");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:TryGetSharedMaterials");
			MaterialMgr obj = (MaterialMgr)LuaInterface.ToLua.CheckObject<MaterialMgr>(L, 1);
			Renderer arg0 = (Renderer)LuaInterface.ToLua.CheckObject<Renderer>(L, 2);
			Material[] ret = obj.TryGetSharedMaterials(arg0);
			LuaInterface.ToLua.Push(L, (Array)ret);
			// The array from TryGetSharedMaterials is pushed the same way as the cloned arrays.
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ResumeSharedMaterials(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ResumeSharedMaterials");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:ResumeSharedMaterials");
			MaterialMgr obj = (MaterialMgr)LuaInterface.ToLua.CheckObject<MaterialMgr>(L, 1);
			Renderer arg0 = (Renderer)LuaInterface.ToLua.CheckObject<Renderer>(L, 2);
			obj.ResumeSharedMaterials(arg0);
			// Nothing is pushed; the call only acts on the renderer.
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TryAddSharedMaterial(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:TryAddSharedMaterial");
			// Three arguments are needed in this order: manager, Renderer, then Material.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:TryAddSharedMaterial");
			MaterialMgr obj = (MaterialMgr)LuaInterface.ToLua.CheckObject<MaterialMgr>(L, 1);
			Renderer arg0 = (Renderer)LuaInterface.ToLua.CheckObject<Renderer>(L, 2);
			Material arg1 = (Material)LuaInterface.ToLua.CheckObject<Material>(L, 3);
			obj.TryAddSharedMaterial(arg0, arg1);
			// No value is pushed, so Lua receives no result from this call.
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TryRemoveSharedMaterial(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:TryRemoveSharedMaterial");
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:TryRemoveSharedMaterial");
			MaterialMgr obj = (MaterialMgr)LuaInterface.ToLua.CheckObject<MaterialMgr>(L, 1);
			Renderer arg0 = (Renderer)LuaInterface.ToLua.CheckObject<Renderer>(L, 2);
			Material arg1 = (Material)LuaInterface.ToLua.CheckObject<Material>(L, 3);
			// Same argument layout as TryAddSharedMaterial; only the called method differs.
			obj.TryRemoveSharedMaterial(arg0, arg1);
			// No result is pushed back to Lua.
			return 0;
		}
		catch (Exception e)
		{
			// Turns any exception from the removal into a Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
