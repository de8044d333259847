/*
 * Exposes OptimizeShaderKeywordAsset, a ScriptableObject, to Lua as static functions. They switch
 * shader keywords on a Material, disable a post effect, clear the shared instance and read that
 * instance. EnableKeyword and DisableKeyword have no fixed argument count. They inspect the stack
 * to pick an int or string keyword overload and raise a Lua error when no shape matches. Every
 * function takes the Material as its first argument rather than an asset instance.
 */
using System;
using LuaInterface;

public class OptimizeShaderKeywordAssetWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(OptimizeShaderKeywordAsset), typeof(UnityEngine.ScriptableObject), null);
		L.RegFunction("EnableKeyword", EnableKeyword);
		L.RegFunction("DisableKeyword", DisableKeyword);
		L.RegFunction("DisablePostEffect", DisablePostEffect);
		L.RegFunction("ClearInstance", ClearInstance);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableKeyword(IntPtr L)
	{
		try {
			// count is the number of Lua arguments. Together with the types from slot 2 onward, it
			// selects one of four overloads.
			int count = LuaDLL.lua_gettop(L);

			// Two arguments with a number in slot 2 call the int overload with the flag forced to
			// true, so EnableKeyword(mat, 5) behaves like EnableKeyword(mat, 5, true).
			if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityEngine.Material arg0 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 1);
				// The cast truncates the Lua number, so 3.7 is passed as keyword 3.
				int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
				OptimizeShaderKeywordAsset.EnableKeyword(arg0, arg1, true);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityEngine.Material arg0 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 1);
				string arg1 = ToLua.ToString(L, 2);
				OptimizeShaderKeywordAsset.EnableKeyword(arg0, arg1, true);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<int, bool>(L, 2))
			{
				UnityEngine.Material arg0 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 1);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
				bool arg2 = LuaDLL.lua_toboolean(L, 3);
				OptimizeShaderKeywordAsset.EnableKeyword(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string, bool>(L, 2))
			{
				UnityEngine.Material arg0 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 1);
				string arg1 = ToLua.ToString(L, 2);
				bool arg2 = LuaDLL.lua_toboolean(L, 3);
				OptimizeShaderKeywordAsset.EnableKeyword(arg0, arg1, arg2);
				return 0;
			}

			// Any other shape reaches this line, for example a lone Material or four arguments. It
			// raises a Lua error naming the method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: OptimizeShaderKeywordAsset.EnableKeyword");
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisableKeyword(IntPtr L)
	{
		try {
			int count = LuaDLL.lua_gettop(L);

			// DisableKeyword uses the same dispatch as EnableKeyword but has only two-argument
			// forms. Passing a third boolean here raises the invalid-arguments error.
			if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityEngine.Material arg0 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 1);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
				OptimizeShaderKeywordAsset.DisableKeyword(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityEngine.Material arg0 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 1);
				string arg1 = ToLua.ToString(L, 2);
				OptimizeShaderKeywordAsset.DisableKeyword(arg0, arg1);
				return 0;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: OptimizeShaderKeywordAsset.DisableKeyword");
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisablePostEffect(IntPtr L)
	{
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:DisablePostEffect");
			// Exactly one argument, the Material, is accepted.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:DisablePostEffect");
			UnityEngine.Material arg0 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 1);
			OptimizeShaderKeywordAsset.DisablePostEffect(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearInstance(IntPtr L)
	{
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:ClearInstance");
			// ClearInstance takes no arguments, so it must be called with dot syntax.
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:ClearInstance");
			OptimizeShaderKeywordAsset.ClearInstance();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:get OptimizeShaderKeywordAsset.Instance");
			// Register gives Instance no setter, so Lua can only read it.
			ToLua.Push(L, OptimizeShaderKeywordAsset.Instance);
			ToLuaProfile.AddProfileEndSample("l2c:get OptimizeShaderKeywordAsset.Instance");
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

}
