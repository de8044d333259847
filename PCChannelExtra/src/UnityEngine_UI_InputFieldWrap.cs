/*
 * Exposes UnityEngine.UI.InputField to Lua through tolua. Register binds Lua-side method and
 * property names to the static callbacks below. Each callback reads its inputs from the Lua stack:
 * index 1 holds the InputField and index 2 holds the argument or the new value. It then calls the
 * matching InputField member or helper, pushes any result, and returns how many values it pushed.
 * Each callback opens a profiler sample and routes any exception to LuaDLL.toluaL_exception,
 * returning that call's result instead.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members. Register must run against a LuaState before Lua code can reach
/// InputField through the names it declares.
/// </summary>
public class UnityEngine_UI_InputFieldWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call between BeginClass and EndClass attaches to the InputField
	/// class, so all registrations must stay inside that pair.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Declares Selectable as the base type in the Lua-side registration of InputField.
		L.BeginClass(typeof(UnityEngine.UI.InputField), typeof(UnityEngine.UI.Selectable));
		L.RegFunction("OnBeginDrag", new LuaCSFunction(UnityEngine_UI_InputFieldWrap.OnBeginDrag));
		L.RegFunction("OnDrag", new LuaCSFunction(UnityEngine_UI_InputFieldWrap.OnDrag));
		L.RegFunction("OnEndDrag", new LuaCSFunction(UnityEngine_UI_InputFieldWrap.OnEndDrag));
		L.RegFunction("IsPointerDown", new LuaCSFunction(UnityEngine_UI_InputFieldWrap.IsPointerDown));
		L.RegFunction("Rebuild", new LuaCSFunction(UnityEngine_UI_InputFieldWrap.Rebuild));
		L.RegFunction("ActivateInputField", new LuaCSFunction(UnityEngine_UI_InputFieldWrap.ActivateInputField));
		L.RegFunction("AddEndEditListener", new LuaCSFunction(UnityEngine_UI_InputFieldWrap.AddEndEditListener));
		// Maps Lua's __tostring metamethod, which tostring() uses, to the shared ToLua.op_ToString
		// helper.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar takes a getter and a setter callback, so text can be both read and assigned from
		// Lua.
		L.RegVar("text", new LuaCSFunction(UnityEngine_UI_InputFieldWrap.get_text), new LuaCSFunction(UnityEngine_UI_InputFieldWrap.set_text));
		// Passing null as the setter registers isFocused with a getter only, so Lua can read it
		// but not assign it.
		L.RegVar("isFocused", new LuaCSFunction(UnityEngine_UI_InputFieldWrap.get_isFocused), null);
		L.RegVar("textComponent", new LuaCSFunction(UnityEngine_UI_InputFieldWrap.get_textComponent), new LuaCSFunction(UnityEngine_UI_InputFieldWrap.set_textComponent));
		L.RegVar("placeholder", new LuaCSFunction(UnityEngine_UI_InputFieldWrap.get_placeholder), new LuaCSFunction(UnityEngine_UI_InputFieldWrap.set_placeholder));
		L.RegVar("onEndEdit", new LuaCSFunction(UnityEngine_UI_InputFieldWrap.get_onEndEdit), new LuaCSFunction(UnityEngine_UI_InputFieldWrap.set_onEndEdit));
		L.RegVar("onValueChanged", new LuaCSFunction(UnityEngine_UI_InputFieldWrap.get_onValueChanged), new LuaCSFunction(UnityEngine_UI_InputFieldWrap.set_onValueChanged));
		L.RegVar("characterLimit", new LuaCSFunction(UnityEngine_UI_InputFieldWrap.get_characterLimit), new LuaCSFunction(UnityEngine_UI_InputFieldWrap.set_characterLimit));
		// minWidth, minHeight and preferredHeight are registered read-only here, each with null
		// for the setter.
		L.RegVar("minWidth", new LuaCSFunction(UnityEngine_UI_InputFieldWrap.get_minWidth), null);
		L.RegVar("minHeight", new LuaCSFunction(UnityEngine_UI_InputFieldWrap.get_minHeight), null);
		L.RegVar("preferredHeight", new LuaCSFunction(UnityEngine_UI_InputFieldWrap.get_preferredHeight), null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback, which ahead-of-time compiled
	/// Mono builds need before it can be handed to the Lua runtime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBeginDrag(IntPtr L)
	{
		// result is declared outside the try so that both the normal path and the catch can assign
		// the value that is returned to Lua.
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnBeginDrag");
			// Requires exactly two values on the stack: the InputField and the PointerEventData.
			ToLua.CheckArgsCount(L, 2);
			// The end sample is recorded right after the count check, so the sample covers that
			// check but not the drag call below.
			ToLuaProfile.AddProfileEndSample("l2c:OnBeginDrag");
			UnityEngine.UI.InputField inputField = (UnityEngine.UI.InputField)ToLua.CheckObject<UnityEngine.UI.InputField>(L, 1);
			UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			inputField.OnBeginDrag(eventData);
			// Returning 0 tells Lua the call produced no results, because nothing was pushed.
			result = 0;
		}
		catch (Exception e)
		{
			// Any exception from the checks or the call is handed to toluaL_exception, and its
			// return value becomes this callback's result.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Follows the same steps as OnBeginDrag, forwarding the event data to InputField.OnDrag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDrag(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnDrag");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnDrag");
			UnityEngine.UI.InputField inputField = (UnityEngine.UI.InputField)ToLua.CheckObject<UnityEngine.UI.InputField>(L, 1);
			UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			inputField.OnDrag(eventData);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Follows the same steps as OnBeginDrag, forwarding the event data to InputField.OnEndDrag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnEndDrag(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnEndDrag");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnEndDrag");
			UnityEngine.UI.InputField inputField = (UnityEngine.UI.InputField)ToLua.CheckObject<UnityEngine.UI.InputField>(L, 1);
			UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			inputField.OnEndDrag(eventData);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsPointerDown(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsPointerDown");
			// Only the InputField itself is expected, so the count must be exactly one.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:IsPointerDown");
			bool b = ((UnityEngine.UI.InputField)ToLua.CheckObject<UnityEngine.UI.InputField>(L, 1)).IsPointerDown();
			LuaDLL.lua_pushboolean(L, b);
			// One boolean was pushed, so one result is reported to Lua.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Rebuild(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Rebuild");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:Rebuild");
			UnityEngine.UI.InputField inputField = (UnityEngine.UI.InputField)ToLua.CheckObject<UnityEngine.UI.InputField>(L, 1);
			// CanvasUpdate is an enum, so it is read through the CheckObject overload that takes a
			// Type, and the cast unboxes the returned object.
			UnityEngine.UI.CanvasUpdate executing = (UnityEngine.UI.CanvasUpdate)ToLua.CheckObject(L, 2, typeof(UnityEngine.UI.CanvasUpdate));
			inputField.Rebuild(executing);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ActivateInputField(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ActivateInputField");
			// Takes only the InputField, with no further arguments.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:ActivateInputField");
			UnityEngine.UI.InputField inputField = (UnityEngine.UI.InputField)ToLua.CheckObject<UnityEngine.UI.InputField>(L, 1);
			inputField.ActivateInputField();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddEndEditListener(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddEndEditListener");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:AddEndEditListener");
			UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)ToLua.CheckObject<UnityEngine.UI.InputField>(L, 1);
			// CheckDelegate turns the value at index 2 into a UnityAction<string> that can be
			// passed on to C# code.
			UnityEngine.Events.UnityAction<string> listener = (UnityEngine.Events.UnityAction<string>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
			// Forwards to the InputFieldExtensions helper rather than to a member of InputField
			// itself.
			InputFieldExtensions.AddEndEditListener(obj, listener);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_text(IntPtr L)
	{
		// o is declared before the try so the catch can pass the object, or null, to
		// toluaL_exception along with the message.
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.UI.InputField.text");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			// If o is null, the cast still succeeds and reading .text throws
			// NullReferenceException, which the catch reports with the nil-index message.
			string s = ((UnityEngine.UI.InputField)o).text;
			// Pushes the field's current text as a Lua string.
			LuaDLL.lua_pushstring(L, s);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.UI.InputField.text");
			result = 1;
		}
		catch (Exception e)
		{
			// The message names the property so a Lua error reads like an index on nil, while the
			// exception and the object are passed as well.
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isFocused(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.UI.InputField.isFocused");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			bool b = ((UnityEngine.UI.InputField)o).isFocused;
			LuaDLL.lua_pushboolean(L, b);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.UI.InputField.isFocused");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index isFocused on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_textComponent(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.UI.InputField.textComponent");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			UnityEngine.UI.Text o2 = ((UnityEngine.UI.InputField)o).textComponent;
			// The Text component goes through the general ToLua.Push overload, which picks how to
			// push it from its type.
			ToLua.Push(L, o2);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.UI.InputField.textComponent");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index textComponent on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_placeholder(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.UI.InputField.placeholder");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			UnityEngine.UI.Graphic o2 = ((UnityEngine.UI.InputField)o).placeholder;
			// The placeholder is typed as Graphic, so whatever Graphic subclass is assigned is
			// pushed through the same Push call.
			ToLua.Push(L, o2);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.UI.InputField.placeholder");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index placeholder on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onEndEdit(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.UI.InputField.onEndEdit");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			UnityEngine.UI.InputField.SubmitEvent o2 = ((UnityEngine.UI.InputField)o).onEndEdit;
			// The event object is pushed with PushObject, so Lua receives the event instance
			// itself.
			ToLua.PushObject(L, o2);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.UI.InputField.onEndEdit");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index onEndEdit on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onValueChanged(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.UI.InputField.onValueChanged");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			UnityEngine.UI.InputField.OnChangeEvent o2 = ((UnityEngine.UI.InputField)o).onValueChanged;
			// Handled the same way as onEndEdit, but pushes an OnChangeEvent object.
			ToLua.PushObject(L, o2);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.UI.InputField.onValueChanged");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index onValueChanged on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_characterLimit(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.UI.InputField.characterLimit");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			int i = ((UnityEngine.UI.InputField)o).characterLimit;
			// characterLimit is an int, so it is pushed as a Lua integer rather than a float.
			LuaDLL.lua_pushinteger(L, i);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.UI.InputField.characterLimit");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index characterLimit on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_minWidth(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.UI.InputField.minWidth");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			float f = ((UnityEngine.UI.InputField)o).minWidth;
			// The float is widened to double for lua_pushnumber. Every float value fits exactly in
			// a double, so no precision is lost on the way out.
			LuaDLL.lua_pushnumber(L, (double)f);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.UI.InputField.minWidth");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index minWidth on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_minHeight(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.UI.InputField.minHeight");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			float f = ((UnityEngine.UI.InputField)o).minHeight;
			LuaDLL.lua_pushnumber(L, (double)f);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.UI.InputField.minHeight");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index minHeight on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_preferredHeight(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.UI.InputField.preferredHeight");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			float f = ((UnityEngine.UI.InputField)o).preferredHeight;
			LuaDLL.lua_pushnumber(L, (double)f);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.UI.InputField.preferredHeight");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index preferredHeight on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_text(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UnityEngine.UI.InputField text");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			UnityEngine.UI.InputField inputField = (UnityEngine.UI.InputField)o;
			// CheckString reads index 2 as a string, which is the value on the right-hand side of
			// the Lua assignment.
			string text = ToLua.CheckString(L, 2);
			inputField.text = text;
			ToLuaProfile.AddProfileEndSample("l2c:set UnityEngine.UI.InputField text");
			// Setters push nothing and report zero results.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_textComponent(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UnityEngine.UI.InputField textComponent");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			UnityEngine.UI.InputField inputField = (UnityEngine.UI.InputField)o;
			// The new value must check as a UnityEngine.UI.Text.
			UnityEngine.UI.Text textComponent = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
			inputField.textComponent = textComponent;
			ToLuaProfile.AddProfileEndSample("l2c:set UnityEngine.UI.InputField textComponent");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index textComponent on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_placeholder(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UnityEngine.UI.InputField placeholder");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			UnityEngine.UI.InputField inputField = (UnityEngine.UI.InputField)o;
			// The new placeholder is checked as a Graphic, the same type the getter returns.
			UnityEngine.UI.Graphic placeholder = (UnityEngine.UI.Graphic)ToLua.CheckObject<UnityEngine.UI.Graphic>(L, 2);
			inputField.placeholder = placeholder;
			ToLuaProfile.AddProfileEndSample("l2c:set UnityEngine.UI.InputField placeholder");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index placeholder on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onEndEdit(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UnityEngine.UI.InputField onEndEdit");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			UnityEngine.UI.InputField inputField = (UnityEngine.UI.InputField)o;
			UnityEngine.UI.InputField.SubmitEvent onEndEdit = (UnityEngine.UI.InputField.SubmitEvent)ToLua.CheckObject<UnityEngine.UI.InputField.SubmitEvent>(L, 2);
			// Assigns the event object from index 2 to the property instead of adding a listener
			// to the existing event. AddEndEditListener is the separate entry point for adding
			// one.
			inputField.onEndEdit = onEndEdit;
			ToLuaProfile.AddProfileEndSample("l2c:set UnityEngine.UI.InputField onEndEdit");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index onEndEdit on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onValueChanged(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UnityEngine.UI.InputField onValueChanged");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			UnityEngine.UI.InputField inputField = (UnityEngine.UI.InputField)o;
			UnityEngine.UI.InputField.OnChangeEvent onValueChanged = (UnityEngine.UI.InputField.OnChangeEvent)ToLua.CheckObject<UnityEngine.UI.InputField.OnChangeEvent>(L, 2);
			// Replaces the onValueChanged event object in the same way as set_onEndEdit.
			inputField.onValueChanged = onValueChanged;
			ToLuaProfile.AddProfileEndSample("l2c:set UnityEngine.UI.InputField onValueChanged");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index onValueChanged on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_characterLimit(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UnityEngine.UI.InputField characterLimit");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			UnityEngine.UI.InputField inputField = (UnityEngine.UI.InputField)o;
			// luaL_checknumber returns a double, and the cast to int truncates toward zero. For
			// example, 12.8 becomes 12 and -2.7 becomes -2.
			int characterLimit = (int)LuaDLL.luaL_checknumber(L, 2);
			inputField.characterLimit = characterLimit;
			ToLuaProfile.AddProfileEndSample("l2c:set UnityEngine.UI.InputField characterLimit");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index characterLimit on a nil value");
		}
		return result;
	}
}
