/*
 * Binds the instance methods of the ChangeSkin MonoBehaviour, plus its static ClearBoneArray, to
 * Lua through ToLua. Register declares the class with MonoBehaviour as its base and maps each Lua
 * name to a callback here. The instance callbacks expect the ChangeSkin object at stack position
 * 1, which is what a Lua colon call such as skin:ChangeBody(render, id) puts there, so their
 * argument counts include that object. Each callback checks the count, reads the typed arguments,
 * calls the method and pushes at most one result, and any exception is turned into a Lua error.
 */
using System;
using LuaInterface;

public class ChangeSkinWrap
{
	public static void Register(LuaState L)
	{
		// Giving MonoBehaviour as the base links ChangeSkin's Lua class to the class registered
		// for that base type.
		L.BeginClass(typeof(ChangeSkin), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("TryUseBoneOptimize", TryUseBoneOptimize);
		L.RegFunction("IsBoneBeOptimized", IsBoneBeOptimized);
		L.RegFunction("GetSkinBoneResId", GetSkinBoneResId);
		L.RegFunction("ChangeBody", ChangeBody);
		L.RegFunction("ChangeFace", ChangeFace);
		L.RegFunction("ChangeHair", ChangeHair);
		L.RegFunction("Change", Change);
		L.RegFunction("ClearBoneArray", ClearBoneArray);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TryUseBoneOptimize(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:TryUseBoneOptimize");
			// The count of 1 is only the ChangeSkin itself, because TryUseBoneOptimize takes no
			// further arguments.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:TryUseBoneOptimize");
			ChangeSkin obj = (ChangeSkin)ToLua.CheckObject<ChangeSkin>(L, 1);
			obj.TryUseBoneOptimize();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsBoneBeOptimized(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsBoneBeOptimized");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:IsBoneBeOptimized");
			ChangeSkin obj = (ChangeSkin)ToLua.CheckObject<ChangeSkin>(L, 1);
			bool o = obj.IsBoneBeOptimized();
			// The bool is pushed as a Lua boolean and counts as the single return value.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSkinBoneResId(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetSkinBoneResId");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:GetSkinBoneResId");
			ChangeSkin obj = (ChangeSkin)ToLua.CheckObject<ChangeSkin>(L, 1);
			// The second value is checked against ChangeSkin.SkinType before the cast.
			ChangeSkin.SkinType arg0 = (ChangeSkin.SkinType)ToLua.CheckObject(L, 2, typeof(ChangeSkin.SkinType));
			int o = obj.GetSkinBoneResId(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ChangeBody(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ChangeBody");
			// Three values are expected: the ChangeSkin, an ActorRender and a number. For example,
			// skin:ChangeBody(render, 1001) puts three values on the stack.
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:ChangeBody");
			ChangeSkin obj = (ChangeSkin)ToLua.CheckObject<ChangeSkin>(L, 1);
			ActorRender arg0 = (ActorRender)ToLua.CheckObject<ActorRender>(L, 2);
			// The number is truncated to an int, so 12.8 is passed as 12.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.ChangeBody(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ChangeFace(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ChangeFace");
			// ChangeFace reads the same three values as ChangeBody, in the same order.
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:ChangeFace");
			ChangeSkin obj = (ChangeSkin)ToLua.CheckObject<ChangeSkin>(L, 1);
			ActorRender arg0 = (ActorRender)ToLua.CheckObject<ActorRender>(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.ChangeFace(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ChangeHair(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ChangeHair");
			// ChangeHair also reads the ChangeSkin, an ActorRender and a truncated int.
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:ChangeHair");
			ChangeSkin obj = (ChangeSkin)ToLua.CheckObject<ChangeSkin>(L, 1);
			ActorRender arg0 = (ActorRender)ToLua.CheckObject<ActorRender>(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.ChangeHair(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Change(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Change");
			// Four values are expected: the ChangeSkin, then a SkinnedMeshRenderer, an ActorRender
			// and a SkinType, each checked by type at its position.
			ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:Change");
			ChangeSkin obj = (ChangeSkin)ToLua.CheckObject<ChangeSkin>(L, 1);
			UnityEngine.SkinnedMeshRenderer arg0 = (UnityEngine.SkinnedMeshRenderer)ToLua.CheckObject<UnityEngine.SkinnedMeshRenderer>(L, 2);
			ActorRender arg1 = (ActorRender)ToLua.CheckObject<ActorRender>(L, 3);
			ChangeSkin.SkinType arg2 = (ChangeSkin.SkinType)ToLua.CheckObject(L, 4, typeof(ChangeSkin.SkinType));
			obj.Change(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearBoneArray(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ClearBoneArray");
			// ClearBoneArray is static, so the count is 0 and it must be called with a dot, as in
			// ChangeSkin.ClearBoneArray(). A colon call passes one value and fails this check.
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:ClearBoneArray");
			ChangeSkin.ClearBoneArray();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
