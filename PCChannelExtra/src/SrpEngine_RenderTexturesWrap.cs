/// <summary>
/// Exposes the static RenderTextures helpers to Lua, so scripts can acquire and release temporary
/// render textures. GetTemporary chooses one of four native overloads by the number of Lua
/// arguments. When two overloads share a count, it also checks their runtime types.
/// ReleaseTemporary accepts exactly one RenderTexture. Both functions are static, so Lua calls them
/// with a dot and slot 1 holds the first real argument.
/// </summary>
public class SrpEngine_RenderTexturesWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(global::SrpEngine.RenderTextures), typeof(object), null);
		L.RegFunction("GetTemporary", new LuaInterface.LuaCSFunction(GetTemporary));
		L.RegFunction("ReleaseTemporary", new LuaInterface.LuaCSFunction(ReleaseTemporary));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetTemporary(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count, which is the first key for choosing an
			// overload.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// A single argument must be a RenderTextureDescriptor. The StackTraits checker
				// raises a Lua error otherwise.
				UnityEngine.RenderTextureDescriptor arg0 = LuaInterface.StackTraits<UnityEngine.RenderTextureDescriptor>.Check.Invoke(L, 1);
				UnityEngine.RenderTexture o = global::SrpEngine.RenderTextures.GetTemporary(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<System.Int32, System.Int32, System.Int32>(L, 1))
			{
				// A call such as GetTemporary(256, 256, 24) has three numbers, so it matches this
				// branch before the next one is tested. The casts drop any fractional part.
				System.Int32 arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				System.Int32 arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				System.Int32 arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				UnityEngine.RenderTexture o = global::SrpEngine.RenderTextures.GetTemporary(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<global::SrpEngine.RtDimensionSize, System.Int32, UnityEngine.RenderTextureFormat>(L, 1))
			{
				// This branch is reached only when the three-number test failed. The first slot
				// must then hold an RtDimensionSize and the third a RenderTextureFormat.
				global::SrpEngine.RtDimensionSize arg0 = (global::SrpEngine.RtDimensionSize)LuaInterface.ToLua.ToObject(L, 1);
				LuaInterface.ToLua.IsNull(arg0);
				System.Int32 arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				UnityEngine.RenderTextureFormat arg2 = (UnityEngine.RenderTextureFormat)LuaInterface.ToLua.ToObject(L, 3);
				LuaInterface.ToLua.IsNull(arg2);
				UnityEngine.RenderTexture o = global::SrpEngine.RenderTextures.GetTemporary(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				// With four arguments no type test is made first. Instead, luaL_checknumber and
				// CheckObject raise a Lua error on any mismatched slot.
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.RenderTextureFormat arg3 = (UnityEngine.RenderTextureFormat)LuaInterface.ToLua.CheckObject(L, 4, typeof(UnityEngine.RenderTextureFormat));
				UnityEngine.RenderTexture o = global::SrpEngine.RenderTextures.GetTemporary(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}

			// Any other count, or three arguments matching neither type pattern, ends here with a
			// Lua error naming the method.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SrpEngine.RenderTextures.GetTemporary");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ReleaseTemporary(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ReleaseTemporary");

			// Exactly one argument is expected: the texture to hand back.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:ReleaseTemporary");
			UnityEngine.RenderTexture arg0 = (UnityEngine.RenderTexture)LuaInterface.ToLua.CheckObject<UnityEngine.RenderTexture>(L, 1);

			global::SrpEngine.RenderTextures.ReleaseTemporary(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
