/*
 * Publishes the static NavMeshFindWay navigation API to Lua as a table of functions plus three
 * read-only numbers. Every wrapper follows one path: check the argument count, read numbers or
 * handle objects off the Lua stack, call the C# method, push its return value followed by any out
 * values, and report how many were pushed. Handles returned by AddNavMeshData, AddNavMeshLink and
 * SetBlockWall are pushed back as values that Lua holds and passes to the matching Remove call. A
 * C# exception is turned into a Lua error instead of escaping into native code.
 */
using System;
using LuaInterface;

public class NavMeshFindWayWrap
{
	public static void Register(LuaState L)
	{
		// Functions go into a Lua table named NavMeshFindWay, so scripts call them as
		// NavMeshFindWay.FindWay(...) with no instance.
		L.BeginStaticLibs("NavMeshFindWay");
		L.RegFunction("GetWalkablePosByXZ", GetWalkablePosByXZ);
		L.RegFunction("FindWay", FindWay);
		L.RegFunction("IsWayLine", IsWayLine);
		L.RegFunction("GetRandomValidByRay", GetRandomValidByRay);
		L.RegFunction("GetLineEndXY2", GetLineEndXY2);
		L.RegFunction("GetLineEndXY", GetLineEndXY);
		L.RegFunction("GetTargetXY", GetTargetXY);
		L.RegFunction("GetPathLenth", GetPathLenth);
		L.RegFunction("GetPathPoint", GetPathPoint);
		L.RegFunction("GetRandomPosAround", GetRandomPosAround);
		L.RegFunction("GetWalkablePosAround", GetWalkablePosAround);
		L.RegFunction("ClearAll", ClearAll);
		L.RegFunction("AddNavMeshData", AddNavMeshData);
		L.RegFunction("RemoveNavMeshData", RemoveNavMeshData);
		L.RegFunction("RemoveAllNavMeshData", RemoveAllNavMeshData);
		L.RegFunction("AddNavMeshLink", AddNavMeshLink);
		L.RegFunction("RemoveMeshLink", RemoveMeshLink);
		L.RegFunction("RemoveAllMeshLink", RemoveAllMeshLink);
		L.RegFunction("GetCellType", GetCellType);
		L.RegFunction("SetBlockWall", SetBlockWall);
		L.RegFunction("RemoveBlockWall", RemoveBlockWall);
		L.RegFunction("RemoveAllBlockWall", RemoveAllBlockWall);
		// No setter is registered, so these three values are readable from Lua but cannot be
		// assigned through this binding.
		L.RegVar("preciseSampleRadius", get_preciseSampleRadius, null);
		L.RegVar("cellSampleRadius", get_cellSampleRadius, null);
		L.RegVar("raycastPrecision", get_raycastPrecision, null);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback target, which ahead-of-time
	/// compiled platforms need before Lua can call it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWalkablePosByXZ(IntPtr L)
	{
		try
		{
			// The profiler sample opens and closes around the count check alone, so its timing
			// does not include the navigation call.
			ToLuaProfile.AddProfileBeginSample("l2c:GetWalkablePosByXZ");
			// CheckArgsCount counts the out parameters too, so Lua must pass six values, the last
			// two being placeholders that are never read.
			ToLua.CheckArgsCount(L, 6);
			ToLuaProfile.AddProfileEndSample("l2c:GetWalkablePosByXZ");
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			// luaL_checknumber raises a Lua error when the slot is not a number; the int cast then
			// truncates toward zero, so 3.7 becomes 3.
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
			float arg4;
			float arg5;
			// The two out values are filled by the call and pushed after the boolean, so Lua
			// receives the success flag and then both numbers, in that order, as three results.
			bool o = NavMeshFindWay.GetWalkablePosByXZ(arg0, arg1, arg2, arg3, out arg4, out arg5);
			LuaDLL.lua_pushboolean(L, o);
			LuaDLL.lua_pushnumber(L, arg4);
			LuaDLL.lua_pushnumber(L, arg5);
			return 3;
		}
		catch (Exception e)
		{
			// The exception is raised in Lua as an error, so a failing call surfaces in the
			// calling script rather than escaping into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindWay(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:FindWay");
			ToLua.CheckArgsCount(L, 5);
			ToLuaProfile.AddProfileEndSample("l2c:FindWay");
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			// The trailing integer is truncated toward zero before the call, so -0.5 becomes 0.
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
			// Four floats and one integer are forwarded unchanged, and the boolean result is the
			// single value returned to Lua.
			bool o = NavMeshFindWay.FindWay(arg0, arg1, arg2, arg3, arg4);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsWayLine(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsWayLine");
			ToLua.CheckArgsCount(L, 5);
			ToLuaProfile.AddProfileEndSample("l2c:IsWayLine");
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
			// Takes the same five inputs as FindWay and likewise returns one boolean.
			bool o = NavMeshFindWay.IsWayLine(arg0, arg1, arg2, arg3, arg4);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRandomValidByRay(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetRandomValidByRay");
			// Seven values are required: five inputs plus the two out slots, which Lua fills with
			// any placeholder.
			ToLua.CheckArgsCount(L, 7);
			ToLuaProfile.AddProfileEndSample("l2c:GetRandomValidByRay");
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
			float arg5;
			float arg6;
			// The method returns void, so Lua gets just the two out values, pushed in declaration
			// order.
			NavMeshFindWay.GetRandomValidByRay(arg0, arg1, arg2, arg3, arg4, out arg5, out arg6);
			LuaDLL.lua_pushnumber(L, arg5);
			LuaDLL.lua_pushnumber(L, arg6);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLineEndXY2(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetLineEndXY2");
			ToLua.CheckArgsCount(L, 7);
			ToLuaProfile.AddProfileEndSample("l2c:GetLineEndXY2");
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
			float arg5;
			float arg6;
			// GetLineEndXY2 and GetLineEndXY share this signature and wrapper shape: four floats
			// and an int in, two floats out.
			NavMeshFindWay.GetLineEndXY2(arg0, arg1, arg2, arg3, arg4, out arg5, out arg6);
			LuaDLL.lua_pushnumber(L, arg5);
			LuaDLL.lua_pushnumber(L, arg6);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLineEndXY(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetLineEndXY");
			// Identical to GetLineEndXY2 apart from the C# method called.
			ToLua.CheckArgsCount(L, 7);
			ToLuaProfile.AddProfileEndSample("l2c:GetLineEndXY");
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
			float arg5;
			float arg6;
			NavMeshFindWay.GetLineEndXY(arg0, arg1, arg2, arg3, arg4, out arg5, out arg6);
			LuaDLL.lua_pushnumber(L, arg5);
			LuaDLL.lua_pushnumber(L, arg6);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTargetXY(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetTargetXY");
			// Nine values are checked, matching six inputs plus three out parameters; Lua gets the
			// three outputs as its results.
			ToLua.CheckArgsCount(L, 9);
			ToLuaProfile.AddProfileEndSample("l2c:GetTargetXY");
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
			int arg5 = (int)LuaDLL.luaL_checknumber(L, 6);
			float arg6;
			float arg7;
			float arg8;
			NavMeshFindWay.GetTargetXY(arg0, arg1, arg2, arg3, arg4, arg5, out arg6, out arg7, out arg8);
			LuaDLL.lua_pushnumber(L, arg6);
			LuaDLL.lua_pushnumber(L, arg7);
			LuaDLL.lua_pushnumber(L, arg8);
			return 3;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPathLenth(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetPathLenth");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetPathLenth");
			// No arguments are taken, so the count returned comes from state held by
			// NavMeshFindWay; it is pushed as a Lua integer.
			int o = NavMeshFindWay.GetPathLenth();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPathPoint(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetPathPoint");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:GetPathPoint");
			// Three values must be passed for one index because the two out slots count toward the
			// total; values 2 and 3 are ignored.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			float arg1;
			float arg2;
			// The index is truncated to int before the call, so 1.9 asks for the same point as 1.
			NavMeshFindWay.GetPathPoint(arg0, out arg1, out arg2);
			LuaDLL.lua_pushnumber(L, arg1);
			LuaDLL.lua_pushnumber(L, arg2);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRandomPosAround(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetRandomPosAround");
			ToLua.CheckArgsCount(L, 7);
			ToLuaProfile.AddProfileEndSample("l2c:GetRandomPosAround");
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			// The third to fifth arguments are truncated to int, unlike the two leading floats.
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
			float arg5;
			float arg6;
			// Lua receives the success flag first, then the two floats filled through out.
			bool o = NavMeshFindWay.GetRandomPosAround(arg0, arg1, arg2, arg3, arg4, out arg5, out arg6);
			LuaDLL.lua_pushboolean(L, o);
			LuaDLL.lua_pushnumber(L, arg5);
			LuaDLL.lua_pushnumber(L, arg6);
			return 3;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWalkablePosAround(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetWalkablePosAround");
			// Seven values again: five inputs and two ignored out slots.
			ToLua.CheckArgsCount(L, 7);
			ToLuaProfile.AddProfileEndSample("l2c:GetWalkablePosAround");
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
			float arg5;
			float arg6;
			// Same argument layout and three-value result as GetRandomPosAround, calling a
			// different C# method.
			bool o = NavMeshFindWay.GetWalkablePosAround(arg0, arg1, arg2, arg3, arg4, out arg5, out arg6);
			LuaDLL.lua_pushboolean(L, o);
			LuaDLL.lua_pushnumber(L, arg5);
			LuaDLL.lua_pushnumber(L, arg6);
			return 3;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAll(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ClearAll");
			// Rejects any argument, keeping the call form NavMeshFindWay.ClearAll().
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:ClearAll");
			// Nothing is pushed, so the Lua call returns no values.
			NavMeshFindWay.ClearAll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddNavMeshData(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddNavMeshData");
			// Exactly one argument is allowed; AddNavMeshData has no out parameters, so the count
			// matches the inputs.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:AddNavMeshData");
			// CheckObject raises a Lua error unless the argument converts to NavMeshData, so a
			// value of another type never reaches AddNavMeshData.
			UnityEngine.AI.NavMeshData arg0 = (UnityEngine.AI.NavMeshData)ToLua.CheckObject<UnityEngine.AI.NavMeshData>(L, 1);
			NavMeshFindWay.NavMeshDataHandle o = NavMeshFindWay.AddNavMeshData(arg0);
			// The returned handle is pushed as a Lua value that the script keeps and later passes
			// to RemoveNavMeshData.
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveNavMeshData(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:RemoveNavMeshData");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:RemoveNavMeshData");
			// Expects a NavMeshDataHandle such as the one AddNavMeshData pushed; CheckObject
			// rejects values of other types.
			NavMeshFindWay.NavMeshDataHandle arg0 = (NavMeshFindWay.NavMeshDataHandle)ToLua.CheckObject<NavMeshFindWay.NavMeshDataHandle>(L, 1);
			NavMeshFindWay.RemoveNavMeshData(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllNavMeshData(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:RemoveAllNavMeshData");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:RemoveAllNavMeshData");
			// Takes no handle, so it does not depend on Lua having kept the handles from
			// AddNavMeshData.
			NavMeshFindWay.RemoveAllNavMeshData();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddNavMeshLink(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddNavMeshLink");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:AddNavMeshLink");
			UnityEngine.AI.NavMeshLinkData arg0 = (UnityEngine.AI.NavMeshLinkData)ToLua.CheckObject<UnityEngine.AI.NavMeshLinkData>(L, 1);
			// Link data goes in and a NavLinkHandle comes out; that handle is what RemoveMeshLink
			// expects.
			NavMeshFindWay.NavLinkHandle o = NavMeshFindWay.AddNavMeshLink(arg0);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveMeshLink(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:RemoveMeshLink");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:RemoveMeshLink");
			// Rejects any value that is not a NavLinkHandle, including the handle types used for
			// mesh data and walls.
			NavMeshFindWay.NavLinkHandle arg0 = (NavMeshFindWay.NavLinkHandle)ToLua.CheckObject<NavMeshFindWay.NavLinkHandle>(L, 1);
			NavMeshFindWay.RemoveMeshLink(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllMeshLink(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:RemoveAllMeshLink");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:RemoveAllMeshLink");
			NavMeshFindWay.RemoveAllMeshLink();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCellType(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetCellType");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:GetCellType");
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			// The cell type comes back as a plain integer pushed with lua_pushinteger, so Lua
			// compares it against numbers.
			int o = NavMeshFindWay.GetCellType(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBlockWall(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetBlockWall");
			// Four values, all inputs: SetBlockWall has no out parameters.
			ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:SetBlockWall");
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			// The NavObstacleHandle returned for the four floats is pushed back so Lua can later
			// pass it to RemoveBlockWall.
			NavMeshFindWay.NavObstacleHandle o = NavMeshFindWay.SetBlockWall(arg0, arg1, arg2, arg3);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveBlockWall(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:RemoveBlockWall");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:RemoveBlockWall");
			// Accepts just a NavObstacleHandle; passing a NavLinkHandle or NavMeshDataHandle
			// raises a Lua error.
			NavMeshFindWay.NavObstacleHandle arg0 = (NavMeshFindWay.NavObstacleHandle)ToLua.CheckObject<NavMeshFindWay.NavObstacleHandle>(L, 1);
			NavMeshFindWay.RemoveBlockWall(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllBlockWall(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:RemoveAllBlockWall");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:RemoveAllBlockWall");
			// Counterpart to RemoveBlockWall that needs no handle.
			NavMeshFindWay.RemoveAllBlockWall();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_preciseSampleRadius(IntPtr L)
	{
		try
		{
			// Read-only getter: pushes the current value of NavMeshFindWay.preciseSampleRadius
			// each time Lua reads the field, with no argument check.
			LuaDLL.lua_pushnumber(L, NavMeshFindWay.preciseSampleRadius);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellSampleRadius(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, NavMeshFindWay.cellSampleRadius);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_raycastPrecision(IntPtr L)
	{
		try
		{
			// Like the other two getters, this reads the static value fresh on every access rather
			// than caching it in Lua.
			LuaDLL.lua_pushnumber(L, NavMeshFindWay.raycastPrecision);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
