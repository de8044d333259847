/*
 * Exposes WebGLPlatSetting, a ScriptableObject-derived settings object, to Lua through ToLua.
 * Register declares the class with one instance method and nine read/write fields, and each field
 * is paired with a getter callback and a setter callback. Every callback reads its target object
 * from Lua stack slot 1 and works on the C# object directly. It returns how many values it left
 * for Lua: 1 for GetInfo and the getters, 0 for the setters. Exceptions raised along the way are
 * handed to toluaL_exception so they become Lua errors rather than escaping into native code.
 * Register has to run on a LuaState before Lua scripts can reach any of these members.
 */
using System;
using LuaInterface;

public class SrpEngine_WebGL_WebGLPlatSettingWrap
{
	/// <summary>
	/// Binds the type into the given LuaState. BeginClass and EndClass bracket the registrations,
	/// so every RegFunction and RegVar call must stay between them. ScriptableObject is named as
	/// the base type.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.WebGL.WebGLPlatSetting), typeof(UnityEngine.ScriptableObject), null);
		L.RegFunction("GetInfo", new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.GetInfo));
		// Routes Lua's tostring() on an instance to ToLua's shared op_ToString handler instead of
		// a wrapper written here.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a Lua-visible field name with a getter and a setter. Lua scripts use
		// the string given here, so renaming it breaks those scripts even if the C# field itself
		// is unchanged.
		L.RegVar("overrideUpdateUrl", new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.get_overrideUpdateUrl), new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.set_overrideUpdateUrl));
		L.RegVar("channelId", new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.get_channelId), new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.set_channelId));
		L.RegVar("useShowfps", new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.get_useShowfps), new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.set_useShowfps));
		L.RegVar("useLoginLog", new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.get_useLoginLog), new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.set_useLoginLog));
		L.RegVar("isDebug", new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.get_isDebug), new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.set_isDebug));
		L.RegVar("reportUrl", new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.get_reportUrl), new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.set_reportUrl));
		L.RegVar("useProfile", new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.get_useProfile), new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.set_useProfile));
		L.RegVar("autoLuaProfile", new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.get_autoLuaProfile), new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.set_autoLuaProfile));
		L.RegVar("isUseWebGL2", new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.get_isUseWebGL2), new LuaCSFunction(SrpEngine_WebGL_WebGLPlatSettingWrap.set_isUseWebGL2));
		L.EndClass();
	}

	/// <summary>
	/// Implements self:GetInfo() for Lua. Exactly one argument, the instance itself, is accepted,
	/// and the string returned by the C# method is pushed as the single result. Calling it with dot
	/// syntax and no self, or with extra arguments, fails the count check and ends as a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetInfo");
			// The count includes self, so 1 means the method takes no further parameters.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetInfo");
			// CheckObject type-checks slot 1 as well as fetching it, so a value that is not a
			// WebGLPlatSetting raises an error before GetInfo is reached.
			SrpEngine.WebGL.WebGLPlatSetting self = (SrpEngine.WebGL.WebGLPlatSetting)ToLua.CheckObject<SrpEngine.WebGL.WebGLPlatSetting>(L, 1);
			string s = self.GetInfo();
			LuaDLL.lua_pushstring(L, s);
			// Returning 1 tells the Lua VM that one value on top of the stack is the call's
			// result.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for overrideUpdateUrl: a Lua field read such as setting.overrideUpdateUrl arrives
	/// here with the object in slot 1, and the current string is pushed as the only result. The
	/// other eight getters follow the same steps and differ only in the field read and in using
	/// lua_pushstring or lua_pushboolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_overrideUpdateUrl(IntPtr L)
	{
		// obj is declared outside the try so the catch block can pass whatever was read from slot
		// 1 to toluaL_exception, together with a message about indexing a nil value.
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.WebGLPlatSetting.overrideUpdateUrl");
			// ToObject fetches the C# object behind slot 1 without a type check. A value of the
			// wrong type surfaces as an InvalidCastException from the cast two lines down, and the
			// catch turns it into a Lua error.
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			// If slot 1 held nil, obj is null and reading the field throws a
			// NullReferenceException. That exception reaches the catch with obj still null.
			string overrideUpdateUrl = ((SrpEngine.WebGL.WebGLPlatSetting)obj).overrideUpdateUrl;
			LuaDLL.lua_pushstring(L, overrideUpdateUrl);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.WebGLPlatSetting.overrideUpdateUrl");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index overrideUpdateUrl on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same steps as the overrideUpdateUrl getter, for the channelId string field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_channelId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.WebGLPlatSetting.channelId");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			string channelId = ((SrpEngine.WebGL.WebGLPlatSetting)obj).channelId;
			LuaDLL.lua_pushstring(L, channelId);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.WebGLPlatSetting.channelId");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index channelId on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Boolean fields such as useShowfps are pushed with lua_pushboolean, so Lua sees true or false
	/// rather than a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_useShowfps(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.WebGLPlatSetting.useShowfps");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			bool useShowfps = ((SrpEngine.WebGL.WebGLPlatSetting)obj).useShowfps;
			LuaDLL.lua_pushboolean(L, useShowfps);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.WebGLPlatSetting.useShowfps");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index useShowfps on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Boolean getter for useLoginLog, built like the useShowfps getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_useLoginLog(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.WebGLPlatSetting.useLoginLog");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			bool useLoginLog = ((SrpEngine.WebGL.WebGLPlatSetting)obj).useLoginLog;
			LuaDLL.lua_pushboolean(L, useLoginLog);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.WebGLPlatSetting.useLoginLog");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index useLoginLog on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Boolean getter for isDebug. Any failure is reported with a message naming isDebug.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isDebug(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.WebGLPlatSetting.isDebug");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			bool isDebug = ((SrpEngine.WebGL.WebGLPlatSetting)obj).isDebug;
			LuaDLL.lua_pushboolean(L, isDebug);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.WebGLPlatSetting.isDebug");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index isDebug on a nil value");
		}
		return result;
	}

	/// <summary>
	/// String getter for reportUrl, pushed with lua_pushstring like overrideUpdateUrl.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_reportUrl(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.WebGLPlatSetting.reportUrl");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			string reportUrl = ((SrpEngine.WebGL.WebGLPlatSetting)obj).reportUrl;
			LuaDLL.lua_pushstring(L, reportUrl);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.WebGLPlatSetting.reportUrl");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index reportUrl on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Boolean getter for useProfile, following the shared getter steps.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_useProfile(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.WebGLPlatSetting.useProfile");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			bool useProfile = ((SrpEngine.WebGL.WebGLPlatSetting)obj).useProfile;
			LuaDLL.lua_pushboolean(L, useProfile);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.WebGLPlatSetting.useProfile");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index useProfile on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Boolean getter for autoLuaProfile, following the shared getter steps.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_autoLuaProfile(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.WebGLPlatSetting.autoLuaProfile");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			bool autoLuaProfile = ((SrpEngine.WebGL.WebGLPlatSetting)obj).autoLuaProfile;
			LuaDLL.lua_pushboolean(L, autoLuaProfile);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.WebGLPlatSetting.autoLuaProfile");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index autoLuaProfile on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Boolean getter for isUseWebGL2. The local name isUseWebGL has no effect; only the C# field
	/// and the name registered in Register matter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isUseWebGL2(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.WebGLPlatSetting.isUseWebGL2");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			bool isUseWebGL = ((SrpEngine.WebGL.WebGLPlatSetting)obj).isUseWebGL2;
			LuaDLL.lua_pushboolean(L, isUseWebGL);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.WebGLPlatSetting.isUseWebGL2");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index isUseWebGL2 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for overrideUpdateUrl: a Lua assignment such as setting.overrideUpdateUrl = value
	/// calls this with the object in slot 1 and the new value in slot 2. The object is fetched and
	/// cast before the value is checked, so a bad target is reported first. The setters below
	/// repeat these steps for their own fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_overrideUpdateUrl(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.WebGLPlatSetting overrideUpdateUrl");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			SrpEngine.WebGL.WebGLPlatSetting webGLPlatSetting = (SrpEngine.WebGL.WebGLPlatSetting)obj;
			// If CheckString rejects slot 2, an error is raised before the assignment, so the
			// field keeps its previous value.
			string overrideUpdateUrl = ToLua.CheckString(L, 2);
			webGLPlatSetting.overrideUpdateUrl = overrideUpdateUrl;
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.WebGLPlatSetting overrideUpdateUrl");
			// Setters return 0 because an assignment in Lua yields no values.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index overrideUpdateUrl on a nil value");
		}
		return result;
	}

	/// <summary>
	/// String setter for channelId. Slot 2 is validated with CheckString before it is stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_channelId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.WebGLPlatSetting channelId");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			SrpEngine.WebGL.WebGLPlatSetting webGLPlatSetting = (SrpEngine.WebGL.WebGLPlatSetting)obj;
			string channelId = ToLua.CheckString(L, 2);
			webGLPlatSetting.channelId = channelId;
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.WebGLPlatSetting channelId");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index channelId on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Boolean setters read slot 2 with luaL_checkboolean instead of CheckString. When that check
	/// fails, the stored flag stays as it was.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_useShowfps(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.WebGLPlatSetting useShowfps");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			SrpEngine.WebGL.WebGLPlatSetting webGLPlatSetting = (SrpEngine.WebGL.WebGLPlatSetting)obj;
			bool useShowfps = LuaDLL.luaL_checkboolean(L, 2);
			webGLPlatSetting.useShowfps = useShowfps;
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.WebGLPlatSetting useShowfps");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index useShowfps on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Boolean setter for useLoginLog, built like the useShowfps setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_useLoginLog(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.WebGLPlatSetting useLoginLog");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			SrpEngine.WebGL.WebGLPlatSetting webGLPlatSetting = (SrpEngine.WebGL.WebGLPlatSetting)obj;
			bool useLoginLog = LuaDLL.luaL_checkboolean(L, 2);
			webGLPlatSetting.useLoginLog = useLoginLog;
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.WebGLPlatSetting useLoginLog");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index useLoginLog on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Boolean setter for isDebug. The object is cast before the new value is checked.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isDebug(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.WebGLPlatSetting isDebug");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			SrpEngine.WebGL.WebGLPlatSetting webGLPlatSetting = (SrpEngine.WebGL.WebGLPlatSetting)obj;
			bool isDebug = LuaDLL.luaL_checkboolean(L, 2);
			webGLPlatSetting.isDebug = isDebug;
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.WebGLPlatSetting isDebug");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index isDebug on a nil value");
		}
		return result;
	}

	/// <summary>
	/// String setter for reportUrl, using CheckString on slot 2 like the other string fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_reportUrl(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.WebGLPlatSetting reportUrl");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			SrpEngine.WebGL.WebGLPlatSetting webGLPlatSetting = (SrpEngine.WebGL.WebGLPlatSetting)obj;
			string reportUrl = ToLua.CheckString(L, 2);
			webGLPlatSetting.reportUrl = reportUrl;
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.WebGLPlatSetting reportUrl");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index reportUrl on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Boolean setter for useProfile, following the shared setter steps.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_useProfile(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.WebGLPlatSetting useProfile");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			SrpEngine.WebGL.WebGLPlatSetting webGLPlatSetting = (SrpEngine.WebGL.WebGLPlatSetting)obj;
			bool useProfile = LuaDLL.luaL_checkboolean(L, 2);
			webGLPlatSetting.useProfile = useProfile;
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.WebGLPlatSetting useProfile");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index useProfile on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Boolean setter for autoLuaProfile, following the shared setter steps.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_autoLuaProfile(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.WebGLPlatSetting autoLuaProfile");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			SrpEngine.WebGL.WebGLPlatSetting webGLPlatSetting = (SrpEngine.WebGL.WebGLPlatSetting)obj;
			bool autoLuaProfile = LuaDLL.luaL_checkboolean(L, 2);
			webGLPlatSetting.autoLuaProfile = autoLuaProfile;
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.WebGLPlatSetting autoLuaProfile");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index autoLuaProfile on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Boolean setter for isUseWebGL2. Lua writes through the registered name isUseWebGL2, and the
	/// local variable name plays no part.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isUseWebGL2(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.WebGLPlatSetting isUseWebGL2");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			SrpEngine.WebGL.WebGLPlatSetting webGLPlatSetting = (SrpEngine.WebGL.WebGLPlatSetting)obj;
			bool isUseWebGL = LuaDLL.luaL_checkboolean(L, 2);
			webGLPlatSetting.isUseWebGL2 = isUseWebGL;
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.WebGLPlatSetting isUseWebGL2");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index isUseWebGL2 on a nil value");
		}
		return result;
	}
}
