/*
 * Exposes Nirvana's QualityConfig to Lua through ToLua. Register builds a Lua class whose entries
 * point at the private static callbacks below. Each callback reads its arguments off the Lua
 * stack, calls QualityConfig, pushes any result and returns how many values it pushed. Static
 * QualityConfig members are called without a receiver, while GetLevel, ForceOnEnable, EnableShadow
 * and EnableScreenShadow take the QualityConfig object in slot 1, so Lua calls them with colon
 * syntax. ListenQualityChanged hands Lua a LinkedListNode<Action>, and UnlistenQualtiy takes that
 * same node type back. Every callback catches C# exceptions and raises them as Lua errors.
 */
using LuaInterface;
using Nirvana;
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Holds no state of its own; it only registers callbacks and forwards each call to QualityConfig.
/// </summary>
public class Nirvana_QualityConfigWrap
{
	/// <summary>
	/// Every RegFunction and RegVar sits between BeginClass and EndClass, so each entry is attached
	/// to the QualityConfig class table that this pair opens and closes.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Giving ScriptableObject as the base type ties this class to that type's binding for
		// inherited members. The null name keeps the default Lua name for the type.
		L.BeginClass(typeof(QualityConfig), typeof(ScriptableObject), null);
		// The string is the key Lua code looks up. UnlistenQualtiy is exposed under exactly that
		// spelling, so Lua scripts must use it as written.
		L.RegFunction("OnGameStop", new LuaCSFunction(Nirvana_QualityConfigWrap.OnGameStop));
		L.RegFunction("ClearInstance", new LuaCSFunction(Nirvana_QualityConfigWrap.ClearInstance));
		L.RegFunction("ListenQualityChanged", new LuaCSFunction(Nirvana_QualityConfigWrap.ListenQualityChanged));
		L.RegFunction("SetEnableShadow", new LuaCSFunction(Nirvana_QualityConfigWrap.SetEnableShadow));
		L.RegFunction("SetEnableScreenShadow", new LuaCSFunction(Nirvana_QualityConfigWrap.SetEnableScreenShadow));
		L.RegFunction("SetIsUseRemakeEffect", new LuaCSFunction(Nirvana_QualityConfigWrap.SetIsUseRemakeEffect));
		L.RegFunction("UnlistenQualtiy", new LuaCSFunction(Nirvana_QualityConfigWrap.UnlistenQualtiy));
		L.RegFunction("GetLevel", new LuaCSFunction(Nirvana_QualityConfigWrap.GetLevel));
		L.RegFunction("SetMainRTFactor", new LuaCSFunction(Nirvana_QualityConfigWrap.SetMainRTFactor));
		L.RegFunction("SetIsUseFullResolution", new LuaCSFunction(Nirvana_QualityConfigWrap.SetIsUseFullResolution));
		L.RegFunction("SetIsUseHdr", new LuaCSFunction(Nirvana_QualityConfigWrap.SetIsUseHdr));
		L.RegFunction("SetMainCameraScale", new LuaCSFunction(Nirvana_QualityConfigWrap.SetMainCameraScale));
		L.RegFunction("SetIsDynamicSimulationSpeedOff", new LuaCSFunction(Nirvana_QualityConfigWrap.SetIsDynamicSimulationSpeedOff));
		L.RegFunction("SetIsDisableAllEffect", new LuaCSFunction(Nirvana_QualityConfigWrap.SetIsDisableAllEffect));
		L.RegFunction("SetIsDisableEffectLODTexture", new LuaCSFunction(Nirvana_QualityConfigWrap.SetIsDisableEffectLODTexture));
		L.RegFunction("SetIsUseUILod", new LuaCSFunction(Nirvana_QualityConfigWrap.SetIsUseUILod));
		L.RegFunction("ForceOnEnable", new LuaCSFunction(Nirvana_QualityConfigWrap.ForceOnEnable));
		L.RegFunction("EnableShadow", new LuaCSFunction(Nirvana_QualityConfigWrap.EnableShadow));
		L.RegFunction("EnableScreenShadow", new LuaCSFunction(Nirvana_QualityConfigWrap.EnableScreenShadow));
		// Uses ToLua's shared converter, so tostring() on a QualityConfig in Lua gives its C#
		// string form.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Instance and QualityLevel get both a getter and a setter, so Lua can read and assign
		// QualityConfig.Instance and QualityConfig.QualityLevel like plain fields.
		L.RegVar("Instance", new LuaCSFunction(Nirvana_QualityConfigWrap.get_Instance), new LuaCSFunction(Nirvana_QualityConfigWrap.set_Instance));
		L.RegVar("QualityLevel", new LuaCSFunction(Nirvana_QualityConfigWrap.get_QualityLevel), new LuaCSFunction(Nirvana_QualityConfigWrap.set_QualityLevel));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the callback as called from native Lua code, which ahead-of-time
	/// platforms such as IL2CPP need in order to build a native entry point.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnGameStop(IntPtr L)
	{
		int result;
		try
		{
			// The profiler sample only brackets the argument count check. The QualityConfig call
			// comes after the end sample in this and the other callbacks, so its time falls
			// outside the named sample.
			ToLuaProfile.AddProfileBeginSample("l2c:OnGameStop");
			// CheckArgsCount raises a Lua error when the stack holds any other number of values,
			// here anything but zero.
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:OnGameStop");
			QualityConfig.OnGameStop();
			// The return value tells Lua how many results were pushed. Zero means the Lua call
			// yields nothing.
			result = 0;
		}
		catch (Exception e)
		{
			// toluaL_exception turns the caught exception into a Lua error, so a failure inside
			// QualityConfig surfaces in the calling Lua script. Its return value is passed
			// straight back.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearInstance(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ClearInstance");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:ClearInstance");
			QualityConfig.ClearInstance();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ListenQualityChanged(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ListenQualityChanged");
			// Exactly one argument, the Lua function to register. There is no receiver because
			// ListenQualityChanged is static.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:ListenQualityChanged");
			// CheckDelegate turns the Lua function in slot 1 into an Action. The node returned for
			// it is pushed back, so Lua can keep it and later pass it to UnlistenQualtiy.
			LinkedListNode<Action> o = QualityConfig.ListenQualityChanged((Action)ToLua.CheckDelegate<Action>(L, 1));
			ToLua.PushSealed<LinkedListNode<Action>>(L, o);
			// One result is left on the stack: the node.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetEnableShadow(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetEnableShadow");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetEnableShadow");
			// For a static setter there is no receiver, so the flag is read from slot 1.
			bool value = LuaDLL.luaL_checkboolean(L, 1);
			QualityConfig.SetEnableShadow(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetEnableScreenShadow(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetEnableScreenShadow");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetEnableScreenShadow");
			bool value = LuaDLL.luaL_checkboolean(L, 1);
			QualityConfig.SetEnableScreenShadow(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIsUseRemakeEffect(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsUseRemakeEffect");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsUseRemakeEffect");
			bool value = LuaDLL.luaL_checkboolean(L, 1);
			QualityConfig.SetIsUseRemakeEffect(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnlistenQualtiy(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:UnlistenQualtiy");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:UnlistenQualtiy");
			// CheckObject requires slot 1 to hold a LinkedListNode<Action>, the type
			// ListenQualityChanged pushes. Any other value raises a Lua error before QualityConfig
			// is called.
			LinkedListNode<Action> node = (LinkedListNode<Action>)ToLua.CheckObject(L, 1, typeof(LinkedListNode<Action>));
			QualityConfig.UnlistenQualtiy(node);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLevel(IntPtr L)
	{
		int result;
		try
		{
			// There is no CheckArgsCount here because GetLevel has two overloads. The stack size
			// and the type in slot 2 pick one, and slot 1 is the QualityConfig receiver in both.
			int num = LuaDLL.lua_gettop(L);
			// Example: config:GetLevel(2) puts the config and 2 on the stack. num is 2 and slot 2
			// is a number, so this int branch runs.
			if (num == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				QualityConfig qualityConfig = (QualityConfig)ToLua.CheckObject(L, 1, typeof(QualityConfig));
				// The cast truncates the Lua number, so a value read as 2.7 would be passed as 2.
				int quality = (int)LuaDLL.lua_tonumber(L, 2);
				QualityLevel level = qualityConfig.GetLevel(quality);
				ToLua.PushSealed<QualityLevel>(L, level);
				result = 1;
			}
			else if (num == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				// A string in slot 2 takes this branch and calls the overload that looks the level
				// up by name.
				QualityConfig qualityConfig2 = (QualityConfig)ToLua.CheckObject(L, 1, typeof(QualityConfig));
				string levelName = ToLua.ToString(L, 2);
				QualityLevel level2 = qualityConfig2.GetLevel(levelName);
				ToLua.PushSealed<QualityLevel>(L, level2);
				result = 1;
			}
			else
			{
				// Reached with any other count or slot-2 type. For example, config:GetLevel()
				// leaves one value on the stack, and luaL_throw raises a Lua error with this
				// message.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Nirvana.QualityConfig.GetLevel");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMainRTFactor(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetMainRTFactor");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetMainRTFactor");
			// luaL_checknumber raises a Lua error for a non-number, and the Lua double is narrowed
			// to float before the call.
			float mainRTFactor = (float)LuaDLL.luaL_checknumber(L, 1);
			QualityConfig.SetMainRTFactor(mainRTFactor);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIsUseFullResolution(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsUseFullResolution");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsUseFullResolution");
			bool value = LuaDLL.luaL_checkboolean(L, 1);
			QualityConfig.SetIsUseFullResolution(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIsUseHdr(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsUseHdr");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsUseHdr");
			bool value = LuaDLL.luaL_checkboolean(L, 1);
			QualityConfig.SetIsUseHdr(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMainCameraScale(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetMainCameraScale");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetMainCameraScale");
			// Same float narrowing as SetMainRTFactor. The value arrives in slot 1 because the
			// method is static.
			float mainCameraScale = (float)LuaDLL.luaL_checknumber(L, 1);
			QualityConfig.SetMainCameraScale(mainCameraScale);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIsDynamicSimulationSpeedOff(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsDynamicSimulationSpeedOff");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsDynamicSimulationSpeedOff");
			bool value = LuaDLL.luaL_checkboolean(L, 1);
			QualityConfig.SetIsDynamicSimulationSpeedOff(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIsDisableAllEffect(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsDisableAllEffect");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsDisableAllEffect");
			bool value = LuaDLL.luaL_checkboolean(L, 1);
			QualityConfig.SetIsDisableAllEffect(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIsDisableEffectLODTexture(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsDisableEffectLODTexture");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsDisableEffectLODTexture");
			bool value = LuaDLL.luaL_checkboolean(L, 1);
			QualityConfig.SetIsDisableEffectLODTexture(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIsUseUILod(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsUseUILod");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsUseUILod");
			bool value = LuaDLL.luaL_checkboolean(L, 1);
			QualityConfig.SetIsUseUILod(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ForceOnEnable(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ForceOnEnable");
			// One argument because ForceOnEnable is an instance method: slot 1 holds the
			// QualityConfig, as in QualityConfig.Instance:ForceOnEnable().
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:ForceOnEnable");
			QualityConfig qualityConfig = (QualityConfig)ToLua.CheckObject(L, 1, typeof(QualityConfig));
			qualityConfig.ForceOnEnable();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableShadow(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:EnableShadow");
			// Two arguments: the receiver in slot 1 and the flag in slot 2, as in
			// config:EnableShadow(true). The static SetEnableShadow takes the flag alone in slot
			// 1.
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:EnableShadow");
			QualityConfig qualityConfig = (QualityConfig)ToLua.CheckObject(L, 1, typeof(QualityConfig));
			bool enable = LuaDLL.luaL_checkboolean(L, 2);
			qualityConfig.EnableShadow(enable);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableScreenShadow(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:EnableScreenShadow");
			// Same two-slot layout as EnableShadow: receiver first, flag second.
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:EnableScreenShadow");
			QualityConfig qualityConfig = (QualityConfig)ToLua.CheckObject(L, 1, typeof(QualityConfig));
			bool enable = LuaDLL.luaL_checkboolean(L, 2);
			qualityConfig.EnableScreenShadow(enable);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get Nirvana.QualityConfig.Instance");
			// The getter takes no arguments and pushes whatever QualityConfig.Instance currently
			// holds as its single result.
			ToLua.PushSealed<QualityConfig>(L, QualityConfig.Instance);
			ToLuaProfile.AddProfileEndSample("l2c:get Nirvana.QualityConfig.Instance");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_QualityLevel(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get Nirvana.QualityConfig.QualityLevel");
			// The static QualityLevel is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, QualityConfig.QualityLevel);
			ToLuaProfile.AddProfileEndSample("l2c:get Nirvana.QualityConfig.QualityLevel");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Instance(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set Nirvana.QualityConfig Instance");
			// In a setter the assigned value sits in slot 2, because slot 1 is the receiver the
			// assignment was made on. A value that is not a QualityConfig raises a Lua error.
			QualityConfig instance = (QualityConfig)ToLua.CheckObject(L, 2, typeof(QualityConfig));
			QualityConfig.Instance = instance;
			ToLuaProfile.AddProfileEndSample("l2c:set Nirvana.QualityConfig Instance");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_QualityLevel(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set Nirvana.QualityConfig QualityLevel");
			// The cast truncates, so assigning 2.9 from Lua stores 2. A non-number raises a Lua
			// error through luaL_checknumber.
			QualityConfig.QualityLevel = (int)LuaDLL.luaL_checknumber(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:set Nirvana.QualityConfig QualityLevel");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
