/*
 * Exposes the ImageAttach component's methods to Lua through tolua. Register declares the type as
 * a MonoBehaviour subclass and binds each Lua name to a static callback. Every callback does the
 * same things in order. It checks how many values are on the Lua stack, converts the receiver at
 * slot 1 and the arguments at later slots into C# values, and calls the matching instance method.
 * Each callback returns 0 because nothing is pushed back, and any C# exception is turned into a
 * Lua error.
 */
using System;
using LuaInterface;

public class SrpEngine_WebGL_ImageAttachWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction between BeginClass and EndClass attaches its name to this class, so a
		// binding added after EndClass would not be reachable as an ImageAttach method.
		L.BeginClass(typeof(SrpEngine.WebGL.ImageAttach), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Clear", new LuaCSFunction(Clear));
		L.RegFunction("SetImageEnabled", new LuaCSFunction(SetImageEnabled));
		L.RegFunction("SetUseAliasType", new LuaCSFunction(SetUseAliasType));
		L.RegFunction("LoadNativeSizeSpriteInId", new LuaCSFunction(LoadNativeSizeSpriteInId));
		L.RegFunction("LoadSpriteInId", new LuaCSFunction(LoadSpriteInId));
		L.RegFunction("LoadSprite", new LuaCSFunction(LoadSprite));
		// Routes Lua's tostring() on a wrapped object to the shared ToLua helper.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets AOT builds hand this static method to the native Lua runtime as a
	/// function pointer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Clear");
			// Exactly one value, the receiver, is expected, as in obj:Clear(). A dot call with no
			// self, or any extra argument, fails here and raises a Lua error before the object is
			// touched.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Clear");
			// CheckObject raises a Lua error when slot 1 is not an ImageAttach, so the call below
			// never runs on a wrong type.
			SrpEngine.WebGL.ImageAttach obj = (SrpEngine.WebGL.ImageAttach)ToLua.CheckObject<SrpEngine.WebGL.ImageAttach>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			// Converts the C# exception into a Lua error, so the failure reaches the Lua caller
			// instead of unwinding through native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetImageEnabled(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetImageEnabled");
			// Two values are expected: the receiver and one boolean.
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetImageEnabled");
			SrpEngine.WebGL.ImageAttach obj = (SrpEngine.WebGL.ImageAttach)ToLua.CheckObject<SrpEngine.WebGL.ImageAttach>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetImageEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetUseAliasType(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetUseAliasType");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetUseAliasType");
			SrpEngine.WebGL.ImageAttach obj = (SrpEngine.WebGL.ImageAttach)ToLua.CheckObject<SrpEngine.WebGL.ImageAttach>(L, 1);
			// The enum arrives at slot 2 as a boxed value. CheckObject verifies its type before
			// the unboxing cast, so a wrong type becomes a Lua error rather than a cast exception.
			SrpEngine.WebGL.WebGLAliasAtlas.AliasAtlasType arg0 = (SrpEngine.WebGL.WebGLAliasAtlas.AliasAtlasType)ToLua.CheckObject(L, 2,typeof(SrpEngine.WebGL.WebGLAliasAtlas.AliasAtlasType));
			obj.SetUseAliasType(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadNativeSizeSpriteInId(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:LoadNativeSizeSpriteInId");
			// Four values are expected: the receiver, two integer ids and a callback.
			ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:LoadNativeSizeSpriteInId");
			SrpEngine.WebGL.ImageAttach obj = (SrpEngine.WebGL.ImageAttach)ToLua.CheckObject<SrpEngine.WebGL.ImageAttach>(L, 1);
			// Lua numbers come through as double, and the cast truncates toward zero, so 12.9
			// becomes 12 and -3.7 becomes -3.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			// The Lua function at slot 4 is wrapped as a System.Action that the C# method can
			// invoke.
			Action arg2 = (Action)ToLua.CheckDelegate<System.Action>(L, 4);
			obj.LoadNativeSizeSpriteInId(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadSpriteInId(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:LoadSpriteInId");
			// Same stack layout as LoadNativeSizeSpriteInId; only the instance method called at
			// the end differs.
			ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:LoadSpriteInId");
			SrpEngine.WebGL.ImageAttach obj = (SrpEngine.WebGL.ImageAttach)ToLua.CheckObject<SrpEngine.WebGL.ImageAttach>(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			Action arg2 = (Action)ToLua.CheckDelegate<System.Action>(L, 4);
			obj.LoadSpriteInId(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadSprite(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:LoadSprite");
			ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:LoadSprite");
			SrpEngine.WebGL.ImageAttach obj = (SrpEngine.WebGL.ImageAttach)ToLua.CheckObject<SrpEngine.WebGL.ImageAttach>(L, 1);
			// Unlike the id-based loaders, slots 2 and 3 here must hold strings rather than
			// numbers.
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			Action arg2 = (Action)ToLua.CheckDelegate<System.Action>(L, 4);
			obj.LoadSprite(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
