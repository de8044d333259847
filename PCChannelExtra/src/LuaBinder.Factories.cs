/*
 * Lua-callable entry points that turn a Lua function into a typed C# delegate, plus openers that
 * register an engine class's wrap under the UnityEngine module. Every factory forwards to the
 * generic Create with its own delegate type as T and a profile label, and Create reads the Lua
 * arguments, asks DelegateTraits<T> to build the delegate, pushes it and reports one result. Every
 * opener hands a wrap class's Register method to Open, which opens the root and UnityEngine
 * modules around the call. All of these methods are static and carry MonoPInvokeCallback so native
 * code can reach them through a LuaCSFunction pointer.
 */
using System;
using LuaInterface;

/// <summary>
/// The delegate factories and preload openers Bind registers. A factory takes a Lua function
/// (and optionally a table bound as self) and pushes a delegate of its type.
/// </summary>
public static partial class LuaBinder
{
	/// <summary>
	/// Shared body of every factory. T is fixed at compile time by the caller, so one generic
	/// method serves all delegate types while DelegateTraits&lt;T&gt; supplies the type-specific
	/// construction. The result is built in four steps: count the arguments, validate argument 1 as
	/// a function, choose the overload with or without a self table, then push the delegate. The
	/// int it returns is the number of values left for Lua, which is always 1 on success. The name
	/// argument is only used as the profiler sample label.
	/// </summary>
	static int Create<T>(IntPtr L, string name)
	{
		// Everything from profiling to the push sits inside this try, so any .NET exception raised
		// by argument checks, delegate construction or the push is caught below. It is then
		// converted by LuaDLL.toluaL_exception instead of propagating out of a method that native
		// Lua code called.
		try
		{
			// The sample is opened before any stack work, so the measured span covers argument
			// checks, delegate creation and the push. The matching end call comes after Push on
			// the success path.
			ToLuaProfile.AddProfileBeginSample(name);
			// lua_gettop gives the number of arguments Lua passed to this function. The value is
			// read once and used only to pick the overload on the delegate-creation line, not to
			// bound which stack slots are read.
			int count = LuaDLL.lua_gettop(L);
			// Argument 1 must be a Lua function, and CheckLuaFunction is where a wrong type is
			// rejected. This happens before anything is pushed, so a rejected call leaves no
			// delegate on the stack.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			// Exactly one argument selects DelegateTraits<T>.Create(func). Any larger count
			// requires argument 2 to be a Lua table, which is passed as the second parameter.
			// Worked cases: a call with (fn) gives count 1 and the function-only overload; (fn,
			// tbl) gives count 2 and the table overload; (fn, tbl, 5) gives count 3, still takes
			// the table overload, and the extra 5 is never read.
			Delegate arg = count == 1 ? DelegateTraits<T>.Create(func) : DelegateTraits<T>.Create(func, ToLua.CheckLuaTable(L, 2));
			// The delegate is pushed as a C# object onto the Lua stack. Lua receives it as the
			// single result counted by the return value below.
			ToLua.Push(L, arg);
			ToLuaProfile.AddProfileEndSample(name);
			// The 1 tells the Lua runtime that one value, the pushed delegate, is on top of the
			// stack as the return value.
			return 1;
		}
		catch (Exception e)
		{
			// The exception goes to LuaDLL.toluaL_exception, and its return value is passed
			// straight back to the caller. This is the only exit from Create other than the normal
			// return of 1.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	// Registers an engine class into UnityEngine the first time script requires it.
	static int Open(IntPtr L, Action<LuaState> register)
	{
		// The managed LuaState is looked up from L so the module calls below act on the same state
		// that invoked this opener.
		LuaState state = LuaState.Get(L);
		// The root module is opened first with a null name, and the UnityEngine module is opened
		// inside it on the next line. Register therefore runs with UnityEngine as the innermost
		// open module. Changing this order would place the registered class elsewhere.
		state.BeginModule(null);
		state.BeginModule("UnityEngine");
		// The register delegate is the Register method of a generated wrap class, as passed by the
		// LuaOpen_ methods at the end of this class. It receives the state with both modules
		// already open.
		register(state);
		// Modules close innermost first: this call closes UnityEngine and the next closes the
		// root. The two EndModule calls must stay paired with the two BeginModule calls above, or
		// the state's module nesting is left unbalanced for whatever registers next.
		state.EndModule();
		state.EndModule();
		// Returning 0 means the opener leaves no values for Lua; its effect is the registration
		// done inside the modules.
		return 0;
	}

	/// <summary>
	/// MonoPInvokeCallback marks each static method as a native callback of type LuaCSFunction,
	/// which AOT-compiled Mono platforms need before a managed method can be called from native
	/// code. Every factory in this class follows the same one-line shape: its method name and
	/// profile label are the delegate's full type name with dots replaced by underscores. For
	/// example, RectTransform.ReapplyDrivenProperties becomes
	/// UnityEngine_RectTransform_ReapplyDrivenProperties.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L) { return Create<UnityEngine.RectTransform.ReapplyDrivenProperties>(L, "l2c:UnityEngine_RectTransform_ReapplyDrivenProperties"); }

	/// <summary>
	/// Delegate types declared inside another class keep the outer class in the name. For example,
	/// InputField.OnValidateInput in UnityEngine.UI becomes
	/// UnityEngine_UI_InputField_OnValidateInput, so two nested delegates with the same short name
	/// cannot collide.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_UI_InputField_OnValidateInput(IntPtr L) { return Create<UnityEngine.UI.InputField.OnValidateInput>(L, "l2c:UnityEngine_UI_InputField_OnValidateInput"); }

	/// <summary>
	/// Each closed generic type needs its own factory, because Create&lt;T&gt; is instantiated per
	/// T and Lua cannot supply type arguments. The parameterless UnityAction and each
	/// UnityAction&lt;X&gt; below are therefore separate entry points.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction(IntPtr L) { return Create<UnityEngine.Events.UnityAction>(L, "l2c:UnityEngine_Events_UnityAction"); }

	/// <summary>
	/// Type arguments are appended after the generic name using their short C# keyword for built-in
	/// types. For example, UnityAction&lt;bool&gt; gives the suffix _bool, and
	/// UnityAction&lt;Vector2&gt; gives _UnityEngine_Vector2 with the namespace kept.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_bool(IntPtr L) { return Create<UnityEngine.Events.UnityAction<bool>>(L, "l2c:UnityEngine_Events_UnityAction_bool"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_UnityEngine_Vector2(IntPtr L) { return Create<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>(L, "l2c:UnityEngine_Events_UnityAction_UnityEngine_Vector2"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_string(IntPtr L) { return Create<UnityEngine.Events.UnityAction<string>>(L, "l2c:UnityEngine_Events_UnityAction_string"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_int(IntPtr L) { return Create<UnityEngine.Events.UnityAction<int>>(L, "l2c:UnityEngine_Events_UnityAction_int"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_float(IntPtr L) { return Create<UnityEngine.Events.UnityAction<float>>(L, "l2c:UnityEngine_Events_UnityAction_float"); }

	/// <summary>
	/// With several type arguments, each argument's full name is appended in declaration order. For
	/// example, UnityAction&lt;Scene, LoadSceneMode&gt; produces
	/// ..._UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode(IntPtr L) { return Create<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>>(L, "l2c:UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode"); }

	/// <summary>
	/// UnityAction&lt;Scene&gt; and UnityAction&lt;Scene, Scene&gt; are distinct delegate types.
	/// They get separate factories and names that differ only in the repeated argument suffix.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene(IntPtr L) { return Create<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>(L, "l2c:UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene(IntPtr L) { return Create<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>>(L, "l2c:UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_UnityEngine_SpriteRenderer(IntPtr L) { return Create<UnityEngine.Events.UnityAction<UnityEngine.SpriteRenderer>>(L, "l2c:UnityEngine_Events_UnityAction_UnityEngine_SpriteRenderer"); }

	/// <summary>
	/// Canvas.WillRenderCanvases is a nested delegate type, so the factory follows the outer-class
	/// naming rule described for nested types above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Canvas_WillRenderCanvases(IntPtr L) { return Create<UnityEngine.Canvas.WillRenderCanvases>(L, "l2c:UnityEngine_Canvas_WillRenderCanvases"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Camera_CameraCallback(IntPtr L) { return Create<UnityEngine.Camera.CameraCallback>(L, "l2c:UnityEngine_Camera_CameraCallback"); }

	/// <summary>
	/// The Application and AudioClip callbacks below follow the same nested-type naming, with one
	/// factory per delegate type even when the outer class is shared.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L) { return Create<UnityEngine.Application.AdvertisingIdentifierCallback>(L, "l2c:UnityEngine_Application_AdvertisingIdentifierCallback"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Application_LowMemoryCallback(IntPtr L) { return Create<UnityEngine.Application.LowMemoryCallback>(L, "l2c:UnityEngine_Application_LowMemoryCallback"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Application_LogCallback(IntPtr L) { return Create<UnityEngine.Application.LogCallback>(L, "l2c:UnityEngine_Application_LogCallback"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_AudioClip_PCMReaderCallback(IntPtr L) { return Create<UnityEngine.AudioClip.PCMReaderCallback>(L, "l2c:UnityEngine_AudioClip_PCMReaderCallback"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L) { return Create<UnityEngine.AudioClip.PCMSetPositionCallback>(L, "l2c:UnityEngine_AudioClip_PCMSetPositionCallback"); }

	/// <summary>
	/// Both ToggleClickHandler and EventTriggerListener declare a PointerEventDelegate. These are
	/// separate types, so each gets its own factory, and only the outer class name in the method
	/// name tells them apart.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Nirvana_ToggleClickHandler_PointerEventDelegate(IntPtr L) { return Create<Nirvana.ToggleClickHandler.PointerEventDelegate>(L, "l2c:Nirvana_ToggleClickHandler_PointerEventDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Nirvana_EventTriggerListener_PointerEventDelegate(IntPtr L) { return Create<Nirvana.EventTriggerListener.PointerEventDelegate>(L, "l2c:Nirvana_EventTriggerListener_PointerEventDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Nirvana_EventTriggerListener_BaseEventDelegate(IntPtr L) { return Create<Nirvana.EventTriggerListener.BaseEventDelegate>(L, "l2c:Nirvana_EventTriggerListener_BaseEventDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Nirvana_EventTriggerListener_AxisEventDelegate(IntPtr L) { return Create<Nirvana.EventTriggerListener.AxisEventDelegate>(L, "l2c:Nirvana_EventTriggerListener_AxisEventDelegate"); }

	/// <summary>
	/// The ListView delegates are each a separate nested type of Nirvana.ListView. Script picks the
	/// factory matching the delegate a given ListView member expects.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Nirvana_ListView_GetCellDelegate(IntPtr L) { return Create<Nirvana.ListView.GetCellDelegate>(L, "l2c:Nirvana_ListView_GetCellDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Nirvana_ListView_CellCountDelegate(IntPtr L) { return Create<Nirvana.ListView.CellCountDelegate>(L, "l2c:Nirvana_ListView_CellCountDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Nirvana_ListView_GetCellSizeDelegate(IntPtr L) { return Create<Nirvana.ListView.GetCellSizeDelegate>(L, "l2c:Nirvana_ListView_GetCellSizeDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Nirvana_ListView_RecycleCellDelegate(IntPtr L) { return Create<Nirvana.ListView.RecycleCellDelegate>(L, "l2c:Nirvana_ListView_RecycleCellDelegate"); }

	/// <summary>
	/// The EnhancedScroller delegates below are nested in EnhancedUI.EnhancedScroller. They differ
	/// only by delegate type, and the construction path through Create is identical for all of
	/// them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate(IntPtr L) { return Create<EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate>(L, "l2c:EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnhancedUI_EnhancedScroller_CellViewWillRecycleDelegate(IntPtr L) { return Create<EnhancedUI.EnhancedScroller.CellViewWillRecycleDelegate>(L, "l2c:EnhancedUI_EnhancedScroller_CellViewWillRecycleDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate(IntPtr L) { return Create<EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate>(L, "l2c:EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate(IntPtr L) { return Create<EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate>(L, "l2c:EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate(IntPtr L) { return Create<EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate>(L, "l2c:EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate(IntPtr L) { return Create<EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate>(L, "l2c:EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnhancedUI_EnhancedScroller_ScrollerScrollingEndDelegate(IntPtr L) { return Create<EnhancedUI.EnhancedScroller.ScrollerScrollingEndDelegate>(L, "l2c:EnhancedUI_EnhancedScroller_ScrollerScrollingEndDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnhancedUI_EnhancedScroller_ScrollerSnapJumpToCenterDelegate(IntPtr L) { return Create<EnhancedUI.EnhancedScroller.ScrollerSnapJumpToCenterDelegate>(L, "l2c:EnhancedUI_EnhancedScroller_ScrollerSnapJumpToCenterDelegate"); }

	/// <summary>
	/// These two Spine delegates are declared directly in the Spine.Unity namespace rather than
	/// inside a class, so no outer class name appears between the namespace and the delegate name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Spine_Unity_UpdateBonesDelegate(IntPtr L) { return Create<Spine.Unity.UpdateBonesDelegate>(L, "l2c:Spine_Unity_UpdateBonesDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Spine_Unity_MeshGeneratorDelegate(IntPtr L) { return Create<Spine.Unity.MeshGeneratorDelegate>(L, "l2c:Spine_Unity_MeshGeneratorDelegate"); }

	/// <summary>
	/// The non-generic System.Action needs no suffix. The generic System delegates that follow use
	/// the keyword and full-name suffix rules described for the UnityAction factories.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action(IntPtr L) { return Create<System.Action>(L, "l2c:System_Action"); }

	/// <summary>
	/// Predicate, Comparison and Func have return values. Converting the Lua function's result back
	/// to the declared return type is left to the delegate that DelegateTraits&lt;T&gt; builds;
	/// Create itself only pushes the delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Predicate_int(IntPtr L) { return Create<System.Predicate<int>>(L, "l2c:System_Predicate_int"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_int(IntPtr L) { return Create<System.Action<int>>(L, "l2c:System_Action_int"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Comparison_int(IntPtr L) { return Create<System.Comparison<int>>(L, "l2c:System_Comparison_int"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Func_int_int(IntPtr L) { return Create<System.Func<int, int>>(L, "l2c:System_Func_int_int"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_float(IntPtr L) { return Create<System.Action<float>>(L, "l2c:System_Action_float"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_string(IntPtr L) { return Create<System.Action<string>>(L, "l2c:System_Action_string"); }

	/// <summary>
	/// Action&lt;int, float, float&gt; shows that repeated argument types are written once per
	/// position. The suffix _int_float_float has three parts for the three parameters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_int_float_float(IntPtr L) { return Create<System.Action<int, float, float>>(L, "l2c:System_Action_int_float_float"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_string_UnityEngine_AnimatorStateInfo(IntPtr L) { return Create<System.Action<string, UnityEngine.AnimatorStateInfo>>(L, "l2c:System_Action_string_UnityEngine_AnimatorStateInfo"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_bool_string(IntPtr L) { return Create<System.Action<bool, string>>(L, "l2c:System_Action_bool_string"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_UnityEngine_Canvas(IntPtr L) { return Create<System.Action<UnityEngine.Canvas>>(L, "l2c:System_Action_UnityEngine_Canvas"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_UnityEngine_UI_Text(IntPtr L) { return Create<System.Action<UnityEngine.UI.Text>>(L, "l2c:System_Action_UnityEngine_UI_Text"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_bool(IntPtr L) { return Create<System.Action<bool>>(L, "l2c:System_Action_bool"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_UnityEngine_Playables_PlayableDirector(IntPtr L) { return Create<System.Action<UnityEngine.Playables.PlayableDirector>>(L, "l2c:System_Action_UnityEngine_Playables_PlayableDirector"); }

	/// <summary>
	/// QingGongState is written without a namespace in both the type argument and the name. The
	/// name mirrors however the type is qualified in the Create call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_QingGongState(IntPtr L) { return Create<System.Action<QingGongState>>(L, "l2c:System_Action_QingGongState"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_double_int(IntPtr L) { return Create<System.Action<double, int>>(L, "l2c:System_Action_double_int"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_float_float(IntPtr L) { return Create<System.Action<float, float>>(L, "l2c:System_Action_float_float"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_bool_int(IntPtr L) { return Create<System.Action<bool, int>>(L, "l2c:System_Action_bool_int"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_UnityEngine_Camera_UnityEngine_Vector3_UnityEngine_Quaternion(IntPtr L) { return Create<System.Action<UnityEngine.Camera, UnityEngine.Vector3, UnityEngine.Quaternion>>(L, "l2c:System_Action_UnityEngine_Camera_UnityEngine_Vector3_UnityEngine_Quaternion"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_bool_int_string(IntPtr L) { return Create<System.Action<bool, int, string>>(L, "l2c:System_Action_bool_int_string"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_int_string(IntPtr L) { return Create<System.Action<int, string>>(L, "l2c:System_Action_int_string"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_bool_string_string(IntPtr L) { return Create<System.Action<bool, string, string>>(L, "l2c:System_Action_bool_string_string"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_string_string(IntPtr L) { return Create<System.Action<string, string>>(L, "l2c:System_Action_string_string"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Func_float_bool(IntPtr L) { return Create<System.Func<float, bool>>(L, "l2c:System_Func_float_bool"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_UnityEngine_GameObject_int(IntPtr L) { return Create<System.Action<UnityEngine.GameObject, int>>(L, "l2c:System_Action_UnityEngine_GameObject_int"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Predicate_string(IntPtr L) { return Create<System.Predicate<string>>(L, "l2c:System_Predicate_string"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Comparison_string(IntPtr L) { return Create<System.Comparison<string>>(L, "l2c:System_Comparison_string"); }

	/// <summary>
	/// A nested enum used as a type argument keeps its outer class in the suffix. For example,
	/// ReflectionProbe.ReflectionProbeEvent becomes
	/// UnityEngine_ReflectionProbe_ReflectionProbeEvent after the UnityEngine_ReflectionProbe of
	/// the first argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_UnityEngine_ReflectionProbe_UnityEngine_ReflectionProbe_ReflectionProbeEvent(IntPtr L) { return Create<System.Action<UnityEngine.ReflectionProbe, UnityEngine.ReflectionProbe.ReflectionProbeEvent>>(L, "l2c:System_Action_UnityEngine_ReflectionProbe_UnityEngine_ReflectionProbe_ReflectionProbeEvent"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_UnityEngine_Cubemap(IntPtr L) { return Create<System.Action<UnityEngine.Cubemap>>(L, "l2c:System_Action_UnityEngine_Cubemap"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_UnityEngine_Texture(IntPtr L) { return Create<System.Action<UnityEngine.Texture>>(L, "l2c:System_Action_UnityEngine_Texture"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_int_UnityEngine_GameObject(IntPtr L) { return Create<System.Action<int, UnityEngine.GameObject>>(L, "l2c:System_Action_int_UnityEngine_GameObject"); }

	/// <summary>
	/// An array type argument is named by pluralising the element keyword instead of using
	/// brackets. For example, Action&lt;string[]&gt; becomes System_Action_strings, which stays a
	/// valid C# identifier.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_strings(IntPtr L) { return Create<System.Action<string[]>>(L, "l2c:System_Action_strings"); }

	/// <summary>
	/// Nested generic type arguments are flattened in order. For example,
	/// NativeArray&lt;byte&gt;.ReadOnly becomes Unity_Collections_NativeArray_byte_ReadOnly, with
	/// the inner type argument placed before the nested type name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_bool_Unity_Collections_NativeArray_byte_ReadOnly(IntPtr L) { return Create<System.Action<bool, Unity.Collections.NativeArray<byte>.ReadOnly>>(L, "l2c:System_Action_bool_Unity_Collections_NativeArray_byte_ReadOnly"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_bool_SrpEngine_WebGL_WebGLSharedBuffers_SharedBuffer(IntPtr L) { return Create<System.Action<bool, SrpEngine.WebGL.WebGLSharedBuffers.SharedBuffer>>(L, "l2c:System_Action_bool_SrpEngine_WebGL_WebGLSharedBuffers_SharedBuffer"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_UnityEngine_AssetBundle_SrpEngine_WebGL_WebGLLoadUtility_LoadResult(IntPtr L) { return Create<System.Action<UnityEngine.AssetBundle, SrpEngine.WebGL.WebGLLoadUtility.LoadResult>>(L, "l2c:System_Action_UnityEngine_AssetBundle_SrpEngine_WebGL_WebGLLoadUtility_LoadResult"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_string_bool(IntPtr L) { return Create<System.Action<string, bool>>(L, "l2c:System_Action_string_bool"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_double(IntPtr L) { return Create<System.Action<double>>(L, "l2c:System_Action_double"); }

	/// <summary>
	/// Action&lt;Action&lt;int&gt;&gt; is a delegate whose single parameter is itself a delegate.
	/// Its name nests the same way, as System_Action_System_Action_int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_System_Action_int(IntPtr L) { return Create<System.Action<System.Action<int>>>(L, "l2c:System_Action_System_Action_int"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_int_UnityEngine_Object(IntPtr L) { return Create<System.Action<int, UnityEngine.Object>>(L, "l2c:System_Action_int_UnityEngine_Object"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_UnityEngine_GameObject(IntPtr L) { return Create<System.Action<UnityEngine.GameObject>>(L, "l2c:System_Action_UnityEngine_GameObject"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Func_bool(IntPtr L) { return Create<System.Func<bool>>(L, "l2c:System_Func_bool"); }

	/// <summary>
	/// Action&lt;PhysicsScene, NativeArray&lt;ModifiableContactPair&gt;&gt; applies both the
	/// multi-argument rule and the generic-argument flattening rule in one name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair(IntPtr L) { return Create<System.Action<UnityEngine.PhysicsScene, Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>>>(L, "l2c:System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair"); }

	/// <summary>
	/// The DG.Tweening delegates below are registered the same way as the other factories.
	/// TweenCallback and TweenCallback&lt;int&gt; are distinct types and so each has its own
	/// factory.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_TweenCallback(IntPtr L) { return Create<DG.Tweening.TweenCallback>(L, "l2c:DG_Tweening_TweenCallback"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_EaseFunction(IntPtr L) { return Create<DG.Tweening.EaseFunction>(L, "l2c:DG_Tweening_EaseFunction"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_TweenCallback_int(IntPtr L) { return Create<DG.Tweening.TweenCallback<int>>(L, "l2c:DG_Tweening_TweenCallback_int"); }

	/// <summary>
	/// The DG.Tweening.Core getter and setter types are registered in pairs per value type, with
	/// each getter listed next to the setter for the same type. Every pair appears in order: float,
	/// double, int, uint, long, ulong, string, Vector2, Vector3, Vector4, Quaternion, Color, Rect
	/// and RectOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_float(IntPtr L) { return Create<DG.Tweening.Core.DOSetter<float>>(L, "l2c:DG_Tweening_Core_DOSetter_float"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_float(IntPtr L) { return Create<DG.Tweening.Core.DOGetter<float>>(L, "l2c:DG_Tweening_Core_DOGetter_float"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_double(IntPtr L) { return Create<DG.Tweening.Core.DOGetter<double>>(L, "l2c:DG_Tweening_Core_DOGetter_double"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_double(IntPtr L) { return Create<DG.Tweening.Core.DOSetter<double>>(L, "l2c:DG_Tweening_Core_DOSetter_double"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_int(IntPtr L) { return Create<DG.Tweening.Core.DOGetter<int>>(L, "l2c:DG_Tweening_Core_DOGetter_int"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_int(IntPtr L) { return Create<DG.Tweening.Core.DOSetter<int>>(L, "l2c:DG_Tweening_Core_DOSetter_int"); }

	/// <summary>
	/// The unsigned and 64-bit integer pairs are separate closed types from the int pair. A Lua
	/// function meant for one cannot be wrapped by another pair's factory.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_uint(IntPtr L) { return Create<DG.Tweening.Core.DOGetter<uint>>(L, "l2c:DG_Tweening_Core_DOGetter_uint"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_uint(IntPtr L) { return Create<DG.Tweening.Core.DOSetter<uint>>(L, "l2c:DG_Tweening_Core_DOSetter_uint"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_long(IntPtr L) { return Create<DG.Tweening.Core.DOGetter<long>>(L, "l2c:DG_Tweening_Core_DOGetter_long"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_long(IntPtr L) { return Create<DG.Tweening.Core.DOSetter<long>>(L, "l2c:DG_Tweening_Core_DOSetter_long"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_ulong(IntPtr L) { return Create<DG.Tweening.Core.DOGetter<ulong>>(L, "l2c:DG_Tweening_Core_DOGetter_ulong"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_ulong(IntPtr L) { return Create<DG.Tweening.Core.DOSetter<ulong>>(L, "l2c:DG_Tweening_Core_DOSetter_ulong"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_string(IntPtr L) { return Create<DG.Tweening.Core.DOGetter<string>>(L, "l2c:DG_Tweening_Core_DOGetter_string"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_string(IntPtr L) { return Create<DG.Tweening.Core.DOSetter<string>>(L, "l2c:DG_Tweening_Core_DOSetter_string"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L) { return Create<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>(L, "l2c:DG_Tweening_Core_DOGetter_UnityEngine_Vector2"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L) { return Create<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>(L, "l2c:DG_Tweening_Core_DOSetter_UnityEngine_Vector2"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L) { return Create<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>(L, "l2c:DG_Tweening_Core_DOGetter_UnityEngine_Vector3"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L) { return Create<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>(L, "l2c:DG_Tweening_Core_DOSetter_UnityEngine_Vector3"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L) { return Create<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>(L, "l2c:DG_Tweening_Core_DOGetter_UnityEngine_Vector4"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L) { return Create<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>(L, "l2c:DG_Tweening_Core_DOSetter_UnityEngine_Vector4"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L) { return Create<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>(L, "l2c:DG_Tweening_Core_DOGetter_UnityEngine_Quaternion"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L) { return Create<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>(L, "l2c:DG_Tweening_Core_DOSetter_UnityEngine_Quaternion"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L) { return Create<DG.Tweening.Core.DOGetter<UnityEngine.Color>>(L, "l2c:DG_Tweening_Core_DOGetter_UnityEngine_Color"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L) { return Create<DG.Tweening.Core.DOSetter<UnityEngine.Color>>(L, "l2c:DG_Tweening_Core_DOSetter_UnityEngine_Color"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L) { return Create<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>(L, "l2c:DG_Tweening_Core_DOGetter_UnityEngine_Rect"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L) { return Create<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>(L, "l2c:DG_Tweening_Core_DOSetter_UnityEngine_Rect"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L) { return Create<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>(L, "l2c:DG_Tweening_Core_DOGetter_UnityEngine_RectOffset"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L) { return Create<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>(L, "l2c:DG_Tweening_Core_DOSetter_UnityEngine_RectOffset"); }

	/// <summary>
	/// The handlers below are nested in the EasyTouch class inside the HedgehogTeam.EasyTouch
	/// namespace. The namespace and class name therefore both appear, giving the doubled
	/// EasyTouch_EasyTouch in every method name and label.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_DragHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.DragHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_DragHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler"); }

	/// <summary>
	/// The two-finger handlers are separate nested types from their one-finger counterparts above,
	/// such as TouchStartHandler and TouchStart2FingersHandler. Each needs its own factory.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_TwistHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.TwistHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_TwistHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.TwistEndHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_PinchHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.PinchHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_PinchHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.PinchInHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.PinchOutHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.PinchEndHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.DragStart2FingersHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.Drag2FingersHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.DragEnd2FingersHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.SwipeStart2FingersHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.Swipe2FingersHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.SwipeEnd2FingersHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler"); }

	/// <summary>
	/// The last three EasyTouch handlers cover readiness and UI-element events. They use the same
	/// Create path and naming as the touch handlers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler(IntPtr L) { return Create<HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler>(L, "l2c:HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler"); }

	/// <summary>
	/// The SrpEngine.WebGL delegates are nested in WebGLProfiles and BaseNetClient. They are named
	/// by the same outer-class rule as the engine and library delegates above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SrpEngine_WebGL_WebGLProfiles_GetPixelRatioAction(IntPtr L) { return Create<SrpEngine.WebGL.WebGLProfiles.GetPixelRatioAction>(L, "l2c:SrpEngine_WebGL_WebGLProfiles_GetPixelRatioAction"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SrpEngine_WebGL_WebGLProfiles_LuaCollectgarbageAction(IntPtr L) { return Create<SrpEngine.WebGL.WebGLProfiles.LuaCollectgarbageAction>(L, "l2c:SrpEngine_WebGL_WebGLProfiles_LuaCollectgarbageAction"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SrpEngine_WebGL_BaseNetClient_ReceiveDelegate(IntPtr L) { return Create<SrpEngine.WebGL.BaseNetClient.ReceiveDelegate>(L, "l2c:SrpEngine_WebGL_BaseNetClient_ReceiveDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SrpEngine_WebGL_BaseNetClient_DisconnectDelegate(IntPtr L) { return Create<SrpEngine.WebGL.BaseNetClient.DisconnectDelegate>(L, "l2c:SrpEngine_WebGL_BaseNetClient_DisconnectDelegate"); }

	/// <summary>
	/// ListViewDelegate, ListViewSimpleDelegate and PageViewSimpleDelegate are declared with no
	/// namespace, so their names start directly with the outer class.
	/// ListViewDelegate.NumberOfCellsDelegate and ListViewSimpleDelegate.NumberOfCellsDelegate are
	/// distinct types told apart only by that outer class.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ListViewDelegate_NumberOfCellsDelegate(IntPtr L) { return Create<ListViewDelegate.NumberOfCellsDelegate>(L, "l2c:ListViewDelegate_NumberOfCellsDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ListViewDelegate_CellViewSizeDelegate(IntPtr L) { return Create<ListViewDelegate.CellViewSizeDelegate>(L, "l2c:ListViewDelegate_CellViewSizeDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ListViewDelegate_CellViewDelegate(IntPtr L) { return Create<ListViewDelegate.CellViewDelegate>(L, "l2c:ListViewDelegate_CellViewDelegate"); }

	/// <summary>
	/// ListViewCell.RefreshCell is the only delegate here nested in ListViewCell. It still goes
	/// through the same Create&lt;T&gt; path.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ListViewCell_RefreshCell(IntPtr L) { return Create<ListViewCell.RefreshCell>(L, "l2c:ListViewCell_RefreshCell"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ListViewSimpleDelegate_NumberOfCellsDelegate(IntPtr L) { return Create<ListViewSimpleDelegate.NumberOfCellsDelegate>(L, "l2c:ListViewSimpleDelegate_NumberOfCellsDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ListViewSimpleDelegate_CellSizeDelegate(IntPtr L) { return Create<ListViewSimpleDelegate.CellSizeDelegate>(L, "l2c:ListViewSimpleDelegate_CellSizeDelegate"); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ListViewSimpleDelegate_CellRefreshDelegate(IntPtr L) { return Create<ListViewSimpleDelegate.CellRefreshDelegate>(L, "l2c:ListViewSimpleDelegate_CellRefreshDelegate"); }

	/// <summary>
	/// This is the last delegate factory; the methods after it are module openers rather than
	/// factories.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PageViewSimpleDelegate_CellRecycleDelegate(IntPtr L) { return Create<PageViewSimpleDelegate.CellRecycleDelegate>(L, "l2c:PageViewSimpleDelegate_CellRecycleDelegate"); }

	/// <summary>
	/// Each LuaOpen_ method passes a wrap class's static Register method as a method group,
	/// converted to Action&lt;LuaState&gt;. That Register must therefore take a single LuaState.
	/// Open supplies the state and module nesting, so each opener adds no logic of its own.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_MeshRenderer(IntPtr L) { return Open(L, UnityEngine_MeshRendererWrap.Register); }

	/// <summary>
	/// The CapsuleCollider wrap is opened through the same Open path. Its Register runs with
	/// UnityEngine as the innermost open module.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_CapsuleCollider(IntPtr L) { return Open(L, UnityEngine_CapsuleColliderWrap.Register); }

	/// <summary>
	/// Animation, AnimationClip and AnimationState have separate wrap classes and openers. Opening
	/// one does not register the others.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Animation(IntPtr L) { return Open(L, UnityEngine_AnimationWrap.Register); }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_AnimationClip(IntPtr L) { return Open(L, UnityEngine_AnimationClipWrap.Register); }

	/// <summary>
	/// The AnimationState opener ends the list. A new engine class added here needs both a wrap
	/// class with a Register method and another one-line opener of this shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_AnimationState(IntPtr L) { return Open(L, UnityEngine_AnimationStateWrap.Register); }
}
