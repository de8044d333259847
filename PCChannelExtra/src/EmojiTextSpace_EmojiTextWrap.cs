/*
 * Binds the EmojiText UI component to Lua as a class derived from Text, with four methods and five
 * properties. Each method wrapper checks its exact argument count and forwards the call. All of
 * them except the static BuildEmojiLookUp take the EmojiText instance from argument 1. Each
 * property accessor also takes the instance from argument 1, and each setter takes the new value
 * from argument 2. Every wrapper turns exceptions into Lua errors through toluaL_exception. The
 * property accessors also pass along the object they read and a message about indexing a nil
 * value.
 */
using System;
using EmojiTextSpace;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class EmojiTextSpace_EmojiTextWrap
{
	public static void Register(LuaState L)
	{
		// Text is named as the base type, so this class sits under the Text binding and only the
		// members listed below are bound here.
		L.BeginClass(typeof(EmojiText), typeof(Text), null);
		L.RegFunction("BuildEmojiLookUp", new LuaCSFunction(BuildEmojiLookUp));
		L.RegFunction("Clear", new LuaCSFunction(Clear));
		L.RegFunction("AddClickListener", new LuaCSFunction(AddClickListener));
		L.RegFunction("HasEmoji", new LuaCSFunction(HasEmoji));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// preferredHeight is given a null setter, so it is read-only from Lua; the other four
		// properties can be both read and written.
		L.RegVar("preferredHeight", new LuaCSFunction(get_preferredHeight), null);
		L.RegVar("IconScale", new LuaCSFunction(get_IconScale), new LuaCSFunction(set_IconScale));
		L.RegVar("Padding", new LuaCSFunction(get_Padding), new LuaCSFunction(set_Padding));
		L.RegVar("text", new LuaCSFunction(get_text), new LuaCSFunction(set_text));
		L.RegVar("workingRowWidth", new LuaCSFunction(get_workingRowWidth), new LuaCSFunction(set_workingRowWidth));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BuildEmojiLookUp(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:BuildEmojiLookUp");
			// BuildEmojiLookUp is static, so its single argument is the configuration string
			// rather than an instance.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:BuildEmojiLookUp");
			string emojisCfg = ToLua.CheckString(L, 1);
			EmojiText.BuildEmojiLookUp(emojisCfg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Clear");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Clear");
			EmojiText emojiText = (EmojiText)ToLua.CheckObject<EmojiText>(L, 1);
			emojiText.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddClickListener(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddClickListener");
			// The arguments are the instance, a Lua function converted to Action<float, float>,
			// and a number truncated to int, so 1.9 passes as 1.
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:AddClickListener");
			EmojiText emojiText = (EmojiText)ToLua.CheckObject<EmojiText>(L, 1);
			Action<float, float> onClick = (Action<float, float>)ToLua.CheckDelegate<Action<float, float>>(L, 2);
			int up = (int)LuaDLL.luaL_checknumber(L, 3);
			emojiText.AddClickListener(onClick, up);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HasEmoji(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:HasEmoji");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:HasEmoji");
			EmojiText emojiText = (EmojiText)ToLua.CheckObject<EmojiText>(L, 1);
			// One boolean is pushed as the Lua result, so the wrapper returns 1.
			bool b = emojiText.HasEmoji();
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_preferredHeight(IntPtr L)
	{
		// obj is declared outside the try so the catch block can hand whatever was read from
		// argument 1 to toluaL_exception, together with the nil-index message.
		object obj = null;
		int result;
		try
		{
			// In the property accessors the profiler sample spans the whole read, unlike the
			// method wrappers, where it covers only the argument-count check.
			ToLuaProfile.AddProfileBeginSample("l2c:get EmojiTextSpace.EmojiText.preferredHeight");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			float preferredHeight = ((EmojiText)obj).preferredHeight;
			LuaDLL.lua_pushnumber(L, preferredHeight);
			ToLuaProfile.AddProfileEndSample("l2c:get EmojiTextSpace.EmojiText.preferredHeight");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index preferredHeight on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IconScale(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EmojiTextSpace.EmojiText.IconScale");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			float iconScale = ((EmojiText)obj).IconScale;
			LuaDLL.lua_pushnumber(L, iconScale);
			ToLuaProfile.AddProfileEndSample("l2c:get EmojiTextSpace.EmojiText.IconScale");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index IconScale on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Padding(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EmojiTextSpace.EmojiText.Padding");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			Vector2 padding = ((EmojiText)obj).Padding;
			// The Vector2 goes through ToLua.Push rather than a single numeric push, since it has
			// two components.
			ToLua.Push(L, padding);
			ToLuaProfile.AddProfileEndSample("l2c:get EmojiTextSpace.EmojiText.Padding");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Padding on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_text(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EmojiTextSpace.EmojiText.text");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			string text = ((EmojiText)obj).text;
			LuaDLL.lua_pushstring(L, text);
			ToLuaProfile.AddProfileEndSample("l2c:get EmojiTextSpace.EmojiText.text");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index text on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_workingRowWidth(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EmojiTextSpace.EmojiText.workingRowWidth");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			float workingRowWidth = ((EmojiText)obj).workingRowWidth;
			LuaDLL.lua_pushnumber(L, workingRowWidth);
			ToLuaProfile.AddProfileEndSample("l2c:get EmojiTextSpace.EmojiText.workingRowWidth");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index workingRowWidth on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IconScale(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EmojiTextSpace.EmojiText IconScale");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EmojiText emojiText = (EmojiText)obj;
			// luaL_checknumber yields a double, which is narrowed to float before being assigned.
			float iconScale = (float)LuaDLL.luaL_checknumber(L, 2);
			emojiText.IconScale = iconScale;
			ToLuaProfile.AddProfileEndSample("l2c:set EmojiTextSpace.EmojiText IconScale");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index IconScale on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Padding(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EmojiTextSpace.EmojiText Padding");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EmojiText emojiText = (EmojiText)obj;
			Vector2 padding = ToLua.ToVector2(L, 2);
			emojiText.Padding = padding;
			ToLuaProfile.AddProfileEndSample("l2c:set EmojiTextSpace.EmojiText Padding");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Padding on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_text(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EmojiTextSpace.EmojiText text");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EmojiText emojiText = (EmojiText)obj;
			// CheckString validates argument 2 before the assignment, so a wrong type leaves text
			// unchanged.
			string text = ToLua.CheckString(L, 2);
			emojiText.text = text;
			ToLuaProfile.AddProfileEndSample("l2c:set EmojiTextSpace.EmojiText text");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index text on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_workingRowWidth(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EmojiTextSpace.EmojiText workingRowWidth");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EmojiText emojiText = (EmojiText)obj;
			// The number is checked and narrowed to float before the assignment, so a non-number
			// leaves workingRowWidth as it was.
			float workingRowWidth = (float)LuaDLL.luaL_checknumber(L, 2);
			emojiText.workingRowWidth = workingRowWidth;
			ToLuaProfile.AddProfileEndSample("l2c:set EmojiTextSpace.EmojiText workingRowWidth");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index workingRowWidth on a nil value");
		}
		return result;
	}
}
