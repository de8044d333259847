/*
 * Exposes the EnhancedScroller component to Lua scripts through the ToLua binding layer. Register
 * declares the class to a LuaState and ties each script-visible method or property name to a
 * static callback of this class. Every callback reads its receiver from Lua stack slot 1 and any
 * arguments from later slots, converts them to C# types, calls the matching scroller member,
 * pushes any result back, and returns the count of values pushed. Methods with optional parameters
 * pick a branch by argument count and fill the unspecified trailing parameters with fixed
 * defaults. Exceptions on the C# side are caught and turned into Lua errors.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Static binding table for the scroller with no fields of its own, so all per-call data lives on
/// the Lua stack reached through the L pointer.
/// </summary>
public class EnhancedUI_EnhancedScroller_EnhancedScrollerWrap
{
	/// <summary>
	/// Must run against a LuaState before scripts use the scroller type. The string names are the
	/// exact keys Lua code uses, so changing a string breaks script callers, while renaming a C#
	/// callback only means updating the delegate beside it.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class block with MonoBehaviour as the base type. Every RegFunction and RegVar
		// call up to EndClass attaches to this class.
		L.BeginClass(typeof(EnhancedUI.EnhancedScroller.EnhancedScroller), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("ReloadData", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.ReloadData));
		L.RegFunction("RefreshActiveCellViews", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.RefreshActiveCellViews));
		L.RegFunction("RefreshAndReloadActiveCellViews", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.RefreshAndReloadActiveCellViews));
		L.RegFunction("ClearAll", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.ClearAll));
		L.RegFunction("JumpToDataIndex", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.JumpToDataIndex));
		L.RegFunction("JumpToDataIndexForce", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.JumpToDataIndexForce));
		L.RegFunction("Snap", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.Snap));
		L.RegFunction("GetCellViewIndexAtPosition", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.GetCellViewIndexAtPosition));
		// Lets Lua's tostring on a scroller use the shared ToLua conversion instead of a
		// scroller-specific one.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar pairs a getter with a setter. From Lua, reading scroller.spacing runs
		// get_spacing, and assigning scroller.spacing = 4 runs set_spacing with 4 in stack slot 2.
		L.RegVar("spacing", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.get_spacing), new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.set_spacing));
		L.RegVar("padding", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.get_padding), new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.set_padding));
		L.RegVar("snapTweenType", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.get_snapTweenType), new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.set_snapTweenType));
		// Delegate-typed members are exposed as properties too. Assigning a Lua function goes
		// through CheckDelegate in the matching setter, whose plain assignment replaces the
		// previous handler rather than adding to it.
		L.RegVar("cellViewVisibilityChanged", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.get_cellViewVisibilityChanged), new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.set_cellViewVisibilityChanged));
		L.RegVar("scrollerScrollingChanged", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.get_scrollerScrollingChanged), new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.set_scrollerScrollingChanged));
		L.RegVar("scrollerEndScrolled", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.get_scrollerEndScrolled), new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.set_scrollerEndScrolled));
		L.RegVar("snapJumpToCenterScrolled", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.get_snapJumpToCenterScrolled), new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.set_snapJumpToCenterScrolled));
		L.RegVar("pivot", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.get_pivot), new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.set_pivot));
		L.RegVar("ScrollPosition", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.get_ScrollPosition), new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.set_ScrollPosition));
		L.RegVar("Loop", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.get_Loop), new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.set_Loop));
		L.RegVar("Velocity", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.get_Velocity), new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.set_Velocity));
		// A null setter leaves EndCellViewIndex without an assignment callback, so Lua can only
		// read it; the same holds for ScrollRect on the next line.
		L.RegVar("EndCellViewIndex", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.get_EndCellViewIndex), null);
		L.RegVar("ScrollRect", new LuaCSFunction(EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.get_ScrollRect), null);
		// Closes the block opened by BeginClass; the two calls stay paired around all the
		// registrations above.
		L.EndClass();
	}

	/// <summary>
	/// Entry for scroller:ReloadData(), taking either the receiver alone or the receiver plus a
	/// scroll position offset. It returns 0 because nothing is pushed back to Lua.
	/// MonoPInvokeCallback marks each callback as invokable from native code through a function
	/// pointer, as ahead-of-time compiled platforms need for static Lua callbacks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReloadData(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the number of values on the stack, the receiver included. A colon
			// call scroller:ReloadData(5) yields 2.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				// With no offset supplied, 0 is passed, so the one-value form behaves like
				// ReloadData(0).
				enhancedScroller.ReloadData(0f);
				result = 0;
			}
			else if (num == 2)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller2 = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				// The Lua number arrives as a double and is narrowed to float. luaL_checknumber
				// rejects a non-number in slot 2.
				float scrollPositionOffset = (float)LuaDLL.luaL_checknumber(L, 2);
				enhancedScroller2.ReloadData(scrollPositionOffset);
				result = 0;
			}
			else
			{
				// Any other count raises a Lua error naming the method instead of ignoring extra
				// values. For example, three values, or a dot call with no receiver at all.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: EnhancedUI.EnhancedScroller.EnhancedScroller.ReloadData");
			}
		}
		catch (Exception e)
		{
			// Exceptions from argument checks or from the scroller itself end up here and are
			// converted into a Lua error, so the failure surfaces to the Lua caller.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Fixed-arity entry that takes exactly the receiver, passes no arguments and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefreshActiveCellViews(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:RefreshActiveCellViews");
			// CheckArgsCount rejects a stack size other than 1.
			// scroller:RefreshActiveCellViews(true) therefore fails rather than dropping the extra
			// value.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:RefreshActiveCellViews");
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			enhancedScroller.RefreshActiveCellViews();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes the receiver plus a required forceReload flag and an optional scroll position offset.
	/// A call with the receiver alone matches no branch and falls to the error below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefreshAndReloadActiveCellViews(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				// Slot 2 must hold a boolean; a number or nil there is rejected by the check.
				bool forceReload = LuaDLL.luaL_checkboolean(L, 2);
				// The two-value branch calls the one-argument form, so the offset is left to
				// whatever that form uses. Only the three-value branch forwards one from Lua.
				enhancedScroller.RefreshAndReloadActiveCellViews(forceReload);
				result = 0;
			}
			else if (num == 3)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller2 = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				bool forceReload2 = LuaDLL.luaL_checkboolean(L, 2);
				float scrollPositionOffset = (float)LuaDLL.luaL_checknumber(L, 3);
				enhancedScroller2.RefreshAndReloadActiveCellViews(forceReload2, scrollPositionOffset);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: EnhancedUI.EnhancedScroller.EnhancedScroller.RefreshAndReloadActiveCellViews");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Fixed-arity entry that takes only the receiver and pushes nothing back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearAll(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ClearAll");
			// Extra values are an error here, the same as for RefreshActiveCellViews.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:ClearAll");
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			enhancedScroller.ClearAll();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Accepts 2 to 9 stack values. Each extra argument fills the next parameter in order, and
	/// parameters past the last supplied one take the defaults written in each branch: offsets 0,
	/// useSpacing true, TweenType.immediate, tween time 0, no completion callback, overrideCancel
	/// false. Example: scroller:JumpToDataIndex(4, 0.5) gives three values and jumps immediately to
	/// index 4 with normalized offset 0.5 and cell offset 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int JumpToDataIndex(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				// Casting the double to int truncates toward zero: 3.9 becomes 3 and -1.5 becomes
				// -1. Fractional indexes are therefore cut down rather than rejected.
				int dataIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				// Minimal form, where only the data index comes from the script.
				enhancedScroller.JumpToDataIndex(dataIndex, 0f, 0f, true, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.immediate, 0f, null, false);
				result = 0;
			}
			else if (num == 3)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller2 = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int dataIndex2 = (int)LuaDLL.luaL_checknumber(L, 2);
				// The third value is the normalized offset; the omitted cell offset stays 0.
				float normalizedOffset = (float)LuaDLL.luaL_checknumber(L, 3);
				enhancedScroller2.JumpToDataIndex(dataIndex2, normalizedOffset, 0f, true, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.immediate, 0f, null, false);
				result = 0;
			}
			else if (num == 4)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller3 = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int dataIndex3 = (int)LuaDLL.luaL_checknumber(L, 2);
				float normalizedOffset2 = (float)LuaDLL.luaL_checknumber(L, 3);
				// Four values add the normalized cell offset while spacing and tweening keep their
				// defaults.
				float normalizedCellOffset = (float)LuaDLL.luaL_checknumber(L, 4);
				enhancedScroller3.JumpToDataIndex(dataIndex3, normalizedOffset2, normalizedCellOffset, true, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.immediate, 0f, null, false);
				result = 0;
			}
			else if (num == 5)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller4 = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int dataIndex4 = (int)LuaDLL.luaL_checknumber(L, 2);
				float normalizedOffset3 = (float)LuaDLL.luaL_checknumber(L, 3);
				float normalizedCellOffset2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// From five values on, the spacing flag can be set to false; every shorter branch
				// passes true.
				bool useSpacing = LuaDLL.luaL_checkboolean(L, 5);
				enhancedScroller4.JumpToDataIndex(dataIndex4, normalizedOffset3, normalizedCellOffset2, useSpacing, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.immediate, 0f, null, false);
				result = 0;
			}
			else if (num == 6)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller5 = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int dataIndex5 = (int)LuaDLL.luaL_checknumber(L, 2);
				float normalizedOffset4 = (float)LuaDLL.luaL_checknumber(L, 3);
				float normalizedCellOffset3 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool useSpacing2 = LuaDLL.luaL_checkboolean(L, 5);
				// The tween type is fetched with the untyped CheckObject and then unboxed to the
				// enum. A value of another type fails in the check or the cast and reaches the
				// catch.
				EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType tweenType = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)ToLua.CheckObject(L, 6, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
				enhancedScroller5.JumpToDataIndex(dataIndex5, normalizedOffset4, normalizedCellOffset3, useSpacing2, tweenType, 0f, null, false);
				result = 0;
			}
			else if (num == 7)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller6 = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int dataIndex6 = (int)LuaDLL.luaL_checknumber(L, 2);
				float normalizedOffset5 = (float)LuaDLL.luaL_checknumber(L, 3);
				float normalizedCellOffset4 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool useSpacing3 = LuaDLL.luaL_checkboolean(L, 5);
				EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType tweenType2 = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)ToLua.CheckObject(L, 6, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
				// Arguments are positional, so a tween time can only be given together with a
				// tween type and every value before it.
				float tweenTime = (float)LuaDLL.luaL_checknumber(L, 7);
				enhancedScroller6.JumpToDataIndex(dataIndex6, normalizedOffset5, normalizedCellOffset4, useSpacing3, tweenType2, tweenTime, null, false);
				result = 0;
			}
			else if (num == 8)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller7 = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int dataIndex7 = (int)LuaDLL.luaL_checknumber(L, 2);
				float normalizedOffset6 = (float)LuaDLL.luaL_checknumber(L, 3);
				float normalizedCellOffset5 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool useSpacing4 = LuaDLL.luaL_checkboolean(L, 5);
				EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType tweenType3 = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)ToLua.CheckObject(L, 6, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
				float tweenTime2 = (float)LuaDLL.luaL_checknumber(L, 7);
				// CheckDelegate wraps the Lua function in slot 8 as an Action, and that Action is
				// passed to the scroller as the completion callback.
				Action jumpComplete = (Action)ToLua.CheckDelegate<Action>(L, 8);
				enhancedScroller7.JumpToDataIndex(dataIndex7, normalizedOffset6, normalizedCellOffset5, useSpacing4, tweenType3, tweenTime2, jumpComplete, false);
				result = 0;
			}
			else if (num == 9)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller8 = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int dataIndex8 = (int)LuaDLL.luaL_checknumber(L, 2);
				float normalizedOffset7 = (float)LuaDLL.luaL_checknumber(L, 3);
				float normalizedCellOffset6 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool useSpacing5 = LuaDLL.luaL_checkboolean(L, 5);
				EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType tweenType4 = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)ToLua.CheckObject(L, 6, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
				float tweenTime3 = (float)LuaDLL.luaL_checknumber(L, 7);
				Action action = (Action)ToLua.CheckDelegate<Action>(L, 8);
				// Only the nine-value form can set overrideCancel; every shorter form passes
				// false.
				bool overrideCancel = LuaDLL.luaL_checkboolean(L, 9);
				enhancedScroller8.JumpToDataIndex(dataIndex8, normalizedOffset7, normalizedCellOffset6, useSpacing5, tweenType4, tweenTime3, action, overrideCancel);
				result = 0;
			}
			else
			{
				// Reached with fewer than two values, where no index is given, or with more than
				// nine.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: EnhancedUI.EnhancedScroller.EnhancedScroller.JumpToDataIndex");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Uses the same positional scheme and the same defaults as JumpToDataIndex. This Force variant
	/// takes at most eight values and has no overrideCancel parameter, so a ninth value is an
	/// error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int JumpToDataIndexForce(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int dataIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				// The defaults mirror JumpToDataIndex: offsets 0, spacing on, immediate tween,
				// zero time, no callback.
				enhancedScroller.JumpToDataIndexForce(dataIndex, 0f, 0f, true, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.immediate, 0f, null);
				result = 0;
			}
			else if (num == 3)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller2 = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int dataIndex2 = (int)LuaDLL.luaL_checknumber(L, 2);
				float normalizedOffset = (float)LuaDLL.luaL_checknumber(L, 3);
				// The normalized offset comes from the script; the cell offset stays 0.
				enhancedScroller2.JumpToDataIndexForce(dataIndex2, normalizedOffset, 0f, true, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.immediate, 0f, null);
				result = 0;
			}
			else if (num == 4)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller3 = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int dataIndex3 = (int)LuaDLL.luaL_checknumber(L, 2);
				float normalizedOffset2 = (float)LuaDLL.luaL_checknumber(L, 3);
				float normalizedCellOffset = (float)LuaDLL.luaL_checknumber(L, 4);
				enhancedScroller3.JumpToDataIndexForce(dataIndex3, normalizedOffset2, normalizedCellOffset, true, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.immediate, 0f, null);
				result = 0;
			}
			else if (num == 5)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller4 = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int dataIndex4 = (int)LuaDLL.luaL_checknumber(L, 2);
				float normalizedOffset3 = (float)LuaDLL.luaL_checknumber(L, 3);
				float normalizedCellOffset2 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool useSpacing = LuaDLL.luaL_checkboolean(L, 5);
				// Example: scroller:JumpToDataIndexForce(10, 0, 0, false) supplies five values and
				// passes index 10 with useSpacing false and an immediate tween.
				enhancedScroller4.JumpToDataIndexForce(dataIndex4, normalizedOffset3, normalizedCellOffset2, useSpacing, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.immediate, 0f, null);
				result = 0;
			}
			else if (num == 6)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller5 = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int dataIndex5 = (int)LuaDLL.luaL_checknumber(L, 2);
				float normalizedOffset4 = (float)LuaDLL.luaL_checknumber(L, 3);
				float normalizedCellOffset3 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool useSpacing2 = LuaDLL.luaL_checkboolean(L, 5);
				// The enum is read as in JumpToDataIndex, and the tween time stays 0 until a
				// seventh value is given.
				EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType tweenType = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)ToLua.CheckObject(L, 6, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
				enhancedScroller5.JumpToDataIndexForce(dataIndex5, normalizedOffset4, normalizedCellOffset3, useSpacing2, tweenType, 0f, null);
				result = 0;
			}
			else if (num == 7)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller6 = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int dataIndex6 = (int)LuaDLL.luaL_checknumber(L, 2);
				float normalizedOffset5 = (float)LuaDLL.luaL_checknumber(L, 3);
				float normalizedCellOffset4 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool useSpacing3 = LuaDLL.luaL_checkboolean(L, 5);
				EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType tweenType2 = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)ToLua.CheckObject(L, 6, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
				float tweenTime = (float)LuaDLL.luaL_checknumber(L, 7);
				enhancedScroller6.JumpToDataIndexForce(dataIndex6, normalizedOffset5, normalizedCellOffset4, useSpacing3, tweenType2, tweenTime, null);
				result = 0;
			}
			else if (num == 8)
			{
				EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller7 = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
				int dataIndex7 = (int)LuaDLL.luaL_checknumber(L, 2);
				float normalizedOffset6 = (float)LuaDLL.luaL_checknumber(L, 3);
				float normalizedCellOffset5 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool useSpacing4 = LuaDLL.luaL_checkboolean(L, 5);
				EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType tweenType3 = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)ToLua.CheckObject(L, 6, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
				float tweenTime2 = (float)LuaDLL.luaL_checknumber(L, 7);
				// The completion callback is wrapped as an Action, as in JumpToDataIndex.
				Action jumpComplete = (Action)ToLua.CheckDelegate<Action>(L, 8);
				enhancedScroller7.JumpToDataIndexForce(dataIndex7, normalizedOffset6, normalizedCellOffset5, useSpacing4, tweenType3, tweenTime2, jumpComplete);
				result = 0;
			}
			else
			{
				// Reached with fewer than two values or with more than eight.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: EnhancedUI.EnhancedScroller.EnhancedScroller.JumpToDataIndexForce");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Fixed-arity entry that takes the receiver only and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Snap(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Snap");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Snap");
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			enhancedScroller.Snap();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes the receiver plus a numeric position. It is the only method in this binding that
	/// returns a value to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCellViewIndexAtPosition(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetCellViewIndexAtPosition");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:GetCellViewIndexAtPosition");
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 1);
			// The position is narrowed from double to float before the lookup.
			float position = (float)LuaDLL.luaL_checknumber(L, 2);
			int cellViewIndexAtPosition = enhancedScroller.GetCellViewIndexAtPosition(position);
			// Pushes the resulting index as a Lua integer. Returning 1 tells Lua that one value is
			// on the stack for the caller.
			LuaDLL.lua_pushinteger(L, cellViewIndexAtPosition);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter pattern shared by every get_ callback below: take the receiver from slot 1 with
	/// ToObject, read the member, push its value and return 1. obj is declared outside the try so
	/// the catch can pass the receiver to toluaL_exception along with a message naming the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_spacing(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.spacing");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			// If slot 1 holds nil, obj is null and reading the member throws
			// NullReferenceException, which reaches the catch. A non-scroller object fails the
			// cast instead.
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			float spacing = enhancedScroller.spacing;
			// The float is widened to double, the type lua_pushnumber takes.
			LuaDLL.lua_pushnumber(L, (double)spacing);
			ToLuaProfile.AddProfileEndSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.spacing");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index spacing on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_padding(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.padding");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			RectOffset padding = enhancedScroller.padding;
			// RectOffset is a class, so it goes through PushObject, the general path for class
			// instances, instead of the numeric pushes used for spacing and pivot.
			ToLua.PushObject(L, padding);
			ToLuaProfile.AddProfileEndSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.padding");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index padding on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_snapTweenType(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.snapTweenType");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType snapTweenType = enhancedScroller.snapTweenType;
			// The enum goes through the generic Push overload; set_snapTweenType reads it back
			// with CheckObject.
			ToLua.Push(L, snapTweenType);
			ToLuaProfile.AddProfileEndSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.snapTweenType");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index snapTweenType on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cellViewVisibilityChanged(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.cellViewVisibilityChanged");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate cellViewVisibilityChangedDelegate = enhancedScroller.cellViewVisibilityChanged;
			// Hands the current delegate to Lua; the matching setter replaces it.
			ToLua.Push(L, cellViewVisibilityChangedDelegate);
			ToLuaProfile.AddProfileEndSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.cellViewVisibilityChanged");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index cellViewVisibilityChanged on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scrollerScrollingChanged(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.scrollerScrollingChanged");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate scrollerScrollingChangedDelegate = enhancedScroller.scrollerScrollingChanged;
			// Same as the visibility getter, for the delegate that reports scrolling state
			// changes.
			ToLua.Push(L, scrollerScrollingChangedDelegate);
			ToLuaProfile.AddProfileEndSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.scrollerScrollingChanged");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index scrollerScrollingChanged on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scrollerEndScrolled(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.scrollerEndScrolled");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			EnhancedUI.EnhancedScroller.ScrollerScrollingEndDelegate scrollerScrollingEndDelegate = enhancedScroller.scrollerEndScrolled;
			// Note the Lua name scrollerEndScrolled maps to a field whose delegate type is
			// ScrollerScrollingEndDelegate.
			ToLua.Push(L, scrollerScrollingEndDelegate);
			ToLuaProfile.AddProfileEndSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.scrollerEndScrolled");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index scrollerEndScrolled on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_snapJumpToCenterScrolled(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.snapJumpToCenterScrolled");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			EnhancedUI.EnhancedScroller.ScrollerSnapJumpToCenterDelegate scrollerSnapJumpToCenterDelegate = enhancedScroller.snapJumpToCenterScrolled;
			// Pushes the delegate stored under snapJumpToCenterScrolled.
			ToLua.Push(L, scrollerSnapJumpToCenterDelegate);
			ToLuaProfile.AddProfileEndSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.snapJumpToCenterScrolled");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index snapJumpToCenterScrolled on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pivot(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.pivot");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			float pivot = enhancedScroller.pivot;
			// Float pivot widened to a Lua number.
			LuaDLL.lua_pushnumber(L, (double)pivot);
			ToLuaProfile.AddProfileEndSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.pivot");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index pivot on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ScrollPosition(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollPosition");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			float scrollPosition = enhancedScroller.ScrollPosition;
			// The scroll position is read from the scroller on each access and then widened to a
			// Lua number.
			LuaDLL.lua_pushnumber(L, (double)scrollPosition);
			ToLuaProfile.AddProfileEndSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollPosition");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScrollPosition on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Loop(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.Loop");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			bool loop = enhancedScroller.Loop;
			// Pushed as a Lua boolean rather than a number.
			LuaDLL.lua_pushboolean(L, loop);
			ToLuaProfile.AddProfileEndSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.Loop");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Loop on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Velocity(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.Velocity");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			Vector2 velocity = enhancedScroller.Velocity;
			// The Vector2 goes through ToLua's Push overload; set_Velocity reads it back with
			// ToVector2.
			ToLua.Push(L, velocity);
			ToLuaProfile.AddProfileEndSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.Velocity");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Velocity on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EndCellViewIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.EndCellViewIndex");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			int endCellViewIndex = enhancedScroller.EndCellViewIndex;
			// Pushed as an integer. No setter is registered, so Lua can only read it.
			LuaDLL.lua_pushinteger(L, endCellViewIndex);
			ToLuaProfile.AddProfileEndSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.EndCellViewIndex");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index EndCellViewIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ScrollRect(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollRect");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			// Typed as UnityEngine.Object so the Object overload of Push is chosen; Lua can only
			// read this member.
			UnityEngine.Object obj2 = enhancedScroller.ScrollRect;
			ToLua.Push(L, obj2);
			ToLuaProfile.AddProfileEndSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScroller.ScrollRect");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScrollRect on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter pattern shared by every set_ callback below: receiver in slot 1, new value in slot 2,
	/// nothing pushed, so the result is 0. Failures follow the getters' path, with the message
	/// naming the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_spacing(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller spacing");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			// A non-number in slot 2 is rejected; a number is narrowed to float.
			float spacing = (float)LuaDLL.luaL_checknumber(L, 2);
			enhancedScroller.spacing = spacing;
			ToLuaProfile.AddProfileEndSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller spacing");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index spacing on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_padding(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller padding");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			// CheckObject<RectOffset> requires a RectOffset in slot 2 before assignment.
			RectOffset padding = (RectOffset)ToLua.CheckObject<RectOffset>(L, 2);
			enhancedScroller.padding = padding;
			ToLuaProfile.AddProfileEndSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller padding");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index padding on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_snapTweenType(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller snapTweenType");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			// The enum is read with the untyped CheckObject and unboxed, as in JumpToDataIndex.
			EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType snapTweenType = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)ToLua.CheckObject(L, 2, typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
			enhancedScroller.snapTweenType = snapTweenType;
			ToLuaProfile.AddProfileEndSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller snapTweenType");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index snapTweenType on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cellViewVisibilityChanged(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller cellViewVisibilityChanged");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			// CheckDelegate turns the Lua value in slot 2 into a
			// CellViewVisibilityChangedDelegate. The plain assignment drops any previous handler.
			EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate cellViewVisibilityChanged = (EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate)ToLua.CheckDelegate<EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate>(L, 2);
			enhancedScroller.cellViewVisibilityChanged = cellViewVisibilityChanged;
			ToLuaProfile.AddProfileEndSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller cellViewVisibilityChanged");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index cellViewVisibilityChanged on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scrollerScrollingChanged(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller scrollerScrollingChanged");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			// Same conversion for the scrolling-changed delegate, again replacing any prior
			// handler.
			EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate scrollerScrollingChanged = (EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate)ToLua.CheckDelegate<EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate>(L, 2);
			enhancedScroller.scrollerScrollingChanged = scrollerScrollingChanged;
			ToLuaProfile.AddProfileEndSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller scrollerScrollingChanged");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index scrollerScrollingChanged on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scrollerEndScrolled(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller scrollerEndScrolled");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			// Converts slot 2 to ScrollerScrollingEndDelegate for the scrollerEndScrolled field.
			EnhancedUI.EnhancedScroller.ScrollerScrollingEndDelegate scrollerScrollingEndDelegate = (EnhancedUI.EnhancedScroller.ScrollerScrollingEndDelegate)ToLua.CheckDelegate<EnhancedUI.EnhancedScroller.ScrollerScrollingEndDelegate>(L, 2);
			enhancedScroller.scrollerEndScrolled = scrollerScrollingEndDelegate;
			ToLuaProfile.AddProfileEndSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller scrollerEndScrolled");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index scrollerEndScrolled on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_snapJumpToCenterScrolled(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller snapJumpToCenterScrolled");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			// Converts slot 2 to ScrollerSnapJumpToCenterDelegate and replaces the stored handler.
			EnhancedUI.EnhancedScroller.ScrollerSnapJumpToCenterDelegate scrollerSnapJumpToCenterDelegate = (EnhancedUI.EnhancedScroller.ScrollerSnapJumpToCenterDelegate)ToLua.CheckDelegate<EnhancedUI.EnhancedScroller.ScrollerSnapJumpToCenterDelegate>(L, 2);
			enhancedScroller.snapJumpToCenterScrolled = scrollerSnapJumpToCenterDelegate;
			ToLuaProfile.AddProfileEndSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller snapJumpToCenterScrolled");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index snapJumpToCenterScrolled on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_pivot(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller pivot");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			// A non-number is rejected; the value is narrowed to float.
			float pivot = (float)LuaDLL.luaL_checknumber(L, 2);
			enhancedScroller.pivot = pivot;
			ToLuaProfile.AddProfileEndSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller pivot");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index pivot on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ScrollPosition(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller ScrollPosition");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			// The new position arrives as a Lua number and is narrowed to float before assignment.
			float scrollPosition = (float)LuaDLL.luaL_checknumber(L, 2);
			enhancedScroller.ScrollPosition = scrollPosition;
			ToLuaProfile.AddProfileEndSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller ScrollPosition");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScrollPosition on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Loop(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller Loop");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			// Slot 2 must be a boolean.
			bool loop = LuaDLL.luaL_checkboolean(L, 2);
			enhancedScroller.Loop = loop;
			ToLuaProfile.AddProfileEndSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller Loop");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Loop on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Velocity(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller Velocity");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedUI.EnhancedScroller.EnhancedScroller enhancedScroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)obj;
			// ToVector2 reads a Vector2 from slot 2, the counterpart of the Push used by
			// get_Velocity.
			Vector2 velocity = ToLua.ToVector2(L, 2);
			enhancedScroller.Velocity = velocity;
			ToLuaProfile.AddProfileEndSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScroller Velocity");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Velocity on a nil value");
		}
		return result;
	}
}
