/*
 * Exposes three MonoBehaviour actor components to Lua scripts through ToLua bindings. Each
 * Register call opens a class entry for the component type with MonoBehaviour as its base, binds
 * methods and properties by name, then closes the entry, so Register must run while the LuaState
 * is being set up and before scripts use these names. Every bound function reads its arguments
 * from the Lua stack, calls the component, pushes any result and returns how many values it
 * pushed. Exceptions thrown by argument checks or by the component are caught and handed to
 * toluaL_exception rather than escaping into native Lua code.
 */
using System;
using LuaInterface;
using UnityEngine;
using Nirvana;

public class ActorAnimControllerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ActorAnimController), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("PreActiveClip", PreActiveClip);
		L.RegFunction("GetAnimationClipLength", GetAnimationClipLength);
		// __tostring makes Lua's tostring on a wrapped component use the shared ToLua formatter.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreActiveClip(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PreActiveClip");
			// Stack slot 1 is the component itself, as in obj:PreActiveClip(name, flag, callback),
			// so three script arguments make a count of 4.
			ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:PreActiveClip");
			ActorAnimController obj = (ActorAnimController)ToLua.CheckObject<ActorAnimController>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			// Slot 4 is converted to a parameterless Action, which the component receives as its
			// callback argument.
			Action arg2 = (Action)ToLua.CheckDelegate<Action>(L, 4);
			obj.PreActiveClip(arg0, arg1, arg2);
			// Returning 0 tells Lua the call produced no results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAnimationClipLength(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetAnimationClipLength");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:GetAnimationClipLength");
			ActorAnimController obj = (ActorAnimController)ToLua.CheckObject<ActorAnimController>(L, 1);
			// Slot 2 must hold an AnimationClip, and its length comes back to Lua as a number.
			UnityEngine.AnimationClip arg0 = (UnityEngine.AnimationClip)ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationClip));
			float o = obj.GetAnimationClipLength(arg0);
			LuaDLL.lua_pushnumber(L, o);
			// One result, the float length, is left on the stack for the caller.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
public class ActorAttachEffectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ActorAttachEffect), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("PlayEffect", PlayEffect);
		L.RegFunction("StopEffect", StopEffect);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// EffectAsset is the only readable property here; the other three pass null as the getter,
		// so Lua can assign them but cannot read them back.
		L.RegVar("EffectAsset", get_EffectAsset, set_EffectAsset);
		L.RegVar("AttachTransform", null, set_AttachTransform);
		L.RegVar("SetPosition", null, set_SetPosition);
		L.RegVar("Scale", null, set_Scale);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayEffect(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PlayEffect");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:PlayEffect");
			ActorAttachEffect obj = (ActorAttachEffect)ToLua.CheckObject(L, 1, typeof(ActorAttachEffect));
			obj.PlayEffect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopEffect(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StopEffect");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:StopEffect");
			ActorAttachEffect obj = (ActorAttachEffect)ToLua.CheckObject(L, 1, typeof(ActorAttachEffect));
			obj.StopEffect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EffectAsset(IntPtr L)
	{
		// o is declared outside the try so the catch can pass the target object, possibly null,
		// along with the error message naming the field.
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get ActorAttachEffect.EffectAsset");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			AssetID ret = ((ActorAttachEffect)o).EffectAsset;
			// AssetID goes out through the generic value push, and set_EffectAsset reads it back
			// with StackTraits<AssetID>.Check.
			ToLua.PushValue(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get ActorAttachEffect.EffectAsset");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EffectAsset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EffectAsset(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set ActorAttachEffect EffectAsset");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			AssetID arg0 = StackTraits<AssetID>.Check(L, 2);
			((ActorAttachEffect)o).EffectAsset = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set ActorAttachEffect EffectAsset");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EffectAsset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AttachTransform(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set ActorAttachEffect AttachTransform");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			ActorAttachEffect obj = (ActorAttachEffect)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.AttachTransform = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set ActorAttachEffect AttachTransform");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AttachTransform on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SetPosition(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set ActorAttachEffect SetPosition");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			ActorAttachEffect obj = (ActorAttachEffect)o;
			// Slot 2 is read as a Vector3 for the position, and set_Scale uses the same
			// conversion.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			// SetPosition is a property despite its name, so Lua writes it as effect.SetPosition =
			// v.
			obj.SetPosition = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set ActorAttachEffect SetPosition");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SetPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Scale(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set ActorAttachEffect Scale");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			ActorAttachEffect obj = (ActorAttachEffect)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.Scale = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set ActorAttachEffect Scale");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Scale on a nil value");
		}
	}
}
public class ActorFadeoutWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ActorFadeout), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("GetListSize", GetListSize);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetListSize(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetListSize");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetListSize");
			// Uses the runtime-type overload of CheckObject, like the ActorAttachEffect methods,
			// whereas ActorAnimController uses the generic one.
			ActorFadeout obj = (ActorFadeout)ToLua.CheckObject(L, 1, typeof(ActorFadeout));
			int o = obj.GetListSize();
			// The list size is pushed as a Lua integer, the one value returned.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
