/// <summary>
/// Exposes the static asset-pool API to Lua in two parallel families: the InId variants take a pair
/// of integers, and the others take a pair of strings. Each callback checks a fixed argument count
/// and reads slots from index 1 onward, since there is no receiver. It then calls the matching
/// static method and pushes at most one result. The three loaders take a Lua function as an
/// Action&lt;int, Object&gt; and return an integer. The TryGet calls return an Object, ReleaseInObj
/// returns a boolean, and Release returns nothing.
/// </summary>
public class SrpEngine_WebGL_AssetLoadPoolsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The base type is object and all entries are static, so Lua calls them with a dot, as in
		// AssetLoadPools.LoadAsset(...).
		L.BeginClass(typeof(global::SrpEngine.WebGL.AssetLoadPools), typeof(object), null);
		L.RegFunction("ReleaseInObj", new LuaInterface.LuaCSFunction(ReleaseInObj));
		L.RegFunction("Release", new LuaInterface.LuaCSFunction(Release));
		L.RegFunction("TryGetAssetInId", new LuaInterface.LuaCSFunction(TryGetAssetInId));
		L.RegFunction("TryGetAsset", new LuaInterface.LuaCSFunction(TryGetAsset));
		L.RegFunction("LoadAssetAttachInId", new LuaInterface.LuaCSFunction(LoadAssetAttachInId));
		L.RegFunction("LoadAssetInId", new LuaInterface.LuaCSFunction(LoadAssetInId));
		L.RegFunction("LoadAsset", new LuaInterface.LuaCSFunction(LoadAsset));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ReleaseInObj(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ReleaseInObj");

			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:ReleaseInObj");
			// Slot 1 must hold a UnityEngine.Object. CheckObject raises a Lua error for other
			// values.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.CheckObject<UnityEngine.Object>(L, 1);

			System.Boolean o = global::SrpEngine.WebGL.AssetLoadPools.ReleaseInObj(arg0);
			// The C# bool result becomes a Lua boolean, the one returned value.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Release(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Release");

			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Release");
			// The single number is truncated to Int32, so both 12.0 and 12.9 pass 12 to Release.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);

			global::SrpEngine.WebGL.AssetLoadPools.Release(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TryGetAssetInId(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:TryGetAssetInId");

			LuaInterface.ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:TryGetAssetInId");
			// The two leading numbers are truncated to Int32 and passed in the same order.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Slot 3 must hold a System.Type object. CheckMonoType raises a Lua error for anything
			// else.
			System.Type arg2 = LuaInterface.ToLua.CheckMonoType(L, 3);

			UnityEngine.Object o = global::SrpEngine.WebGL.AssetLoadPools.TryGetAssetInId(arg0, arg1, arg2);
			// ToLua.Push wraps the returned Unity object as the one Lua result.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TryGetAsset(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:TryGetAsset");

			LuaInterface.ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:TryGetAsset");
			// The slot layout matches TryGetAssetInId, but the two leading keys are strings read
			// with CheckString.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.Type arg2 = LuaInterface.ToLua.CheckMonoType(L, 3);

			UnityEngine.Object o = global::SrpEngine.WebGL.AssetLoadPools.TryGetAsset(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadAssetAttachInId(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:LoadAssetAttachInId");

			// All six arguments are required, so Lua cannot omit the trailing priority or flag.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			ToLuaProfile.AddProfileEndSample("l2c:LoadAssetAttachInId");
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Type arg2 = LuaInterface.ToLua.CheckMonoType(L, 3);
			// CheckDelegate turns the Lua function in slot 4 into an Action<int, Object>, which
			// lets the C# loader call back into Lua with an integer and an object.
			global::System.Action<System.Int32, UnityEngine.Object> arg3 = (global::System.Action<System.Int32, UnityEngine.Object>)LuaInterface.ToLua.CheckDelegate<global::System.Action<System.Int32, UnityEngine.Object>>(L, 4);
			// Slot 5 must hold a LoadPriority value and is checked against that enum type.
			global::SrpEngine.WebGL.WebGLLoadUtility.LoadPriority arg4 = (global::SrpEngine.WebGL.WebGLLoadUtility.LoadPriority)LuaInterface.ToLua.CheckObject(L, 5, typeof(global::SrpEngine.WebGL.WebGLLoadUtility.LoadPriority));
			// Slot 6 is read as a boolean and passed as the last argument.
			System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);

			System.Int32 o = global::SrpEngine.WebGL.AssetLoadPools.LoadAssetAttachInId(arg0, arg1, arg2, arg3, arg4, arg5);
			// The loader's integer result goes back to Lua through lua_pushinteger as the one
			// returned value.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadAssetInId(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:LoadAssetInId");

			// The argument checks match LoadAssetAttachInId slot for slot. Only the static method
			// called differs.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			ToLuaProfile.AddProfileEndSample("l2c:LoadAssetInId");
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Type arg2 = LuaInterface.ToLua.CheckMonoType(L, 3);
			global::System.Action<System.Int32, UnityEngine.Object> arg3 = (global::System.Action<System.Int32, UnityEngine.Object>)LuaInterface.ToLua.CheckDelegate<global::System.Action<System.Int32, UnityEngine.Object>>(L, 4);
			global::SrpEngine.WebGL.WebGLLoadUtility.LoadPriority arg4 = (global::SrpEngine.WebGL.WebGLLoadUtility.LoadPriority)LuaInterface.ToLua.CheckObject(L, 5, typeof(global::SrpEngine.WebGL.WebGLLoadUtility.LoadPriority));
			System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);

			System.Int32 o = global::SrpEngine.WebGL.AssetLoadPools.LoadAssetInId(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadAsset(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:LoadAsset");

			// There are six slots, as in the InId loaders, but slots 1 and 2 are strings. This
			// pairs the call with TryGetAsset, just as the InId loaders pair with TryGetAssetInId.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			ToLuaProfile.AddProfileEndSample("l2c:LoadAsset");
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.Type arg2 = LuaInterface.ToLua.CheckMonoType(L, 3);
			global::System.Action<System.Int32, UnityEngine.Object> arg3 = (global::System.Action<System.Int32, UnityEngine.Object>)LuaInterface.ToLua.CheckDelegate<global::System.Action<System.Int32, UnityEngine.Object>>(L, 4);
			global::SrpEngine.WebGL.WebGLLoadUtility.LoadPriority arg4 = (global::SrpEngine.WebGL.WebGLLoadUtility.LoadPriority)LuaInterface.ToLua.CheckObject(L, 5, typeof(global::SrpEngine.WebGL.WebGLLoadUtility.LoadPriority));
			System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);

			System.Int32 o = global::SrpEngine.WebGL.AssetLoadPools.LoadAsset(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
