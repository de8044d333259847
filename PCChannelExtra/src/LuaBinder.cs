/*
 * Builds the Lua-side namespace for a ToLua LuaState in one pass. Bind opens the global table,
 * then calls each wrap class's Register with the state. It nests named tables with BeginModule and
 * EndModule, so later registrations land under dotted paths such as UnityEngine.UI or
 * DG.Tweening.Core. Between class registrations it adds delegate entries with RegFunction in the
 * same nested tables. It then records five UnityEngine types as preload entries instead of binding
 * them now. The only shared state is the open-module stack inside L, so each BeginModule must be
 * closed by an EndModule in the right order.
 */
using System;
using LuaInterface;
using static ClickManagerWrap;
using static PageViewSimpleDelegateWrap;
using static SrpEngine_WebGL_BaseNetClientWrap;
using static UIDragWrap;
using static WebGLSocketNetClientWrap;

public static partial class LuaBinder
{
	/// <summary>
	/// Runs as a straight sequence with no branches, so every registration happens on each call and
	/// nothing is returned; all results live in the tables built inside L. If any Register call
	/// throws, the rest of the method is skipped. The state is then left with only part of the
	/// names and with the root module still open.
	/// </summary>
	public static void Bind(LuaState L)
	{
		// Takes a timestamp from Unity's unscaled realtime clock, in seconds, before any
		// registration. The closing log line therefore measures only the work done inside this
		// method.
		float realtimeSinceStartup = UnityEngine.Time.realtimeSinceStartup;
		// A null name opens the global table as the root module. It stays open until the EndModule
		// just before BeginPreLoad, so every Register call until the UnityEngine block runs with
		// top-level Lua globals as the current module.
		L.BeginModule(null);
		// This method controls only which module is open when each Register runs. Here that is the
		// root, even for wraps whose names carry a namespace-like prefix. Nirvana_SchedulerWrap
		// and SrpEngine_StreamingAssetsWrap, for example, are called here, long before the Nirvana
		// and SrpEngine blocks open further down.
		ProjectileWrap.Register(L);
		DropdownExWrap.Register(L);
		UtilU3dWrap.Register(L);
		MoveableObjectWrap.Register(L);
		CameraFollowWrap.Register(L);
		ClickManagerWrap.Register(L);
		ClickableObjectWrap.Register(L);
		ActorAttachEffectWrap.Register(L);
		ActorFadeoutWrap.Register(L);
		AttachObjectWrap.Register(L);
		FollowTargetWrap.Register(L);
		CGControllerWrap.Register(L);
		FazhenWrap.Register(L);
		UIJoystickWrap.Register(L);
		FPSSamplerWrap.Register(L);
		GameLayersWrap.Register(L);
		CameraShakeWrap.Register(L);
		QingGongStateWrap.Register(L);
		ActorQingGongObjectWrap.Register(L);
		Nirvana_SchedulerWrap.Register(L);
		Nirvana_UINameTableWrap.Register(L);
		Nirvana_UINameTable_BindPairWrap.Register(L);
		Nirvana_SignalHandleWrap.Register(L);
		Nirvana_AccordionElementWrap.Register(L);
		Nirvana_EventTriggerListenerWrap.Register(L);
		Nirvana_MinimapCameraWrap.Register(L);
		NodePrefabListWrap.Register(L);
		NodePrefabElementWrap.Register(L);
		BaseCellNodeListWrap.Register(L);
		SceneOptimizeMgrWrap.Register(L);
		OverrideOrderGroupMgrWrap.Register(L);
		LuaUInt64Wrap.Register(L);
		WXRewardedVideoWrap.Register(L);
		Nirvana_EffectControlWrap.Register(L);
		Nirvana_DeviceToolWrap.Register(L);
		Nirvana_NetWorkStateWrap.Register(L);
		Nirvana_WebViewWrap.Register(L);
		Nirvana_AudioRecorderWrap.Register(L);
		Nirvana_AudioGVoiceWrap.Register(L);
		Nirvana_AudioPlayerWrap.Register(L);
		Nirvana_ImagePickerWrap.Register(L);
		Nirvana_PageViewWrap.Register(L);
		Nirvana_QualityConfigWrap.Register(L);
		Nirvana_QualityControlActiveWrap.Register(L);
		Nirvana_ChannelAgentWrap.Register(L);
		Nirvana_ChannelUserInfoWrap.Register(L);
		Nirvana_LocalNotificationWrap.Register(L);
		Nirvana_LocalNotification_CalendarUnitWrap.Register(L);
		Nirvana_UIGradientWrap.Register(L);
		Nirvana_AudioItemWrap.Register(L);
		Nirvana_AudioSourcePoolWrap.Register(L);
		Nirvana_ClipboardToolWrap.Register(L);
		SrpEngine_StreamingAssetsWrap.Register(L);
		MD5Wrap.Register(L);
		MD52Wrap.Register(L);
		StringUtilWrap.Register(L);
		UIDragWrap.Register(L);
		ListViewDelegateWrap.Register(L);
		ListViewCellWrap.Register(L);
		ListViewPageScrollWrap.Register(L);
		ListViewSimpleDelegateWrap.Register(L);
		PageViewSimpleDelegateWrap.Register(L);
		LoopScrollViewWrap.Register(L);
		GameRootWrap.Register(L);
		// Runs at root level. The delegate entries for the same prefix are added much later,
		// inside the HedgehogTeam block, as a separate step in the sequence.
		HedgehogTeam_EasyTouch_EasyTouchWrap.Register(L);
		HedgehogTeam_EasyTouch_GestureWrap.Register(L);
		RuntimeAssetHelperWrap.Register(L);
		EditorResourceMgrWrap.Register(L);
		ActorRenderWrap.Register(L);
		UIOverrideOrderWrap.Register(L);
		UI3DModelWrap.Register(L);
		BackgroundDomeWrap.Register(L);
		UIGreyWrap.Register(L);
		UICameraSnapshotF4Wrap.Register(L);
		// Registered while the root is open, before the UnityEngine module is entered. It does not
		// share a call site with the other UnityEngine_ wraps, which run inside that module.
		UnityEngine_AnimatorCullingModeWrap.Register(L);
		SafeAreaAdpaterWrap.Register(L);
		Game_AttachSkinWrap.Register(L);
		Game_AttachSkinObjectWrap.Register(L);
		ShowFPSWrap.Register(L);
		ChangeSkinWrap.Register(L);
		ChangeSkinBonesWrap.Register(L);
		MaterialMgrWrap.Register(L);
		CameraFadeInAndOutWrap.Register(L);
		AttachTransformWrap.Register(L);
		UIAttachNameWrap.Register(L);
		UIFollowTargetWrap.Register(L);
		WebGLChannelAgentWrap.Register(L);
		SrpEngine_WebGL_WebGLLoadUtilityWrap.Register(L);
		SrpEngine_WebGL_WebGLLoadUtility_LoadPriorityWrap.Register(L);
		SrpEngine_WebGL_WebGLLoadUtility_LoadResultWrap.Register(L);
		WebGLDeviceWrap.Register(L);
		SrpEngine_Modules_SRPEffectWrap.Register(L);
		WebGLAnalyzeAdapterWrap.Register(L);
		SrpEngine_WebGL_WebGLProfilesWrap.Register(L);
		WebGLWXAudioWrap.Register(L);
		WebGLMgcAudioWrap.Register(L);
		WebGLWXAudioSettingWrap.Register(L);
		SrpEngine_WebGL_WebGLWebAudio_AudioSourceItemWrap.Register(L);
		SrpEngine_WebGL_WebGLWebAudioWrap.Register(L);
		WebGLHWQuickAudioWrap.Register(L);
		WebGLOPPOAudioWrap.Register(L);
		WebGLByteGameAudioWrap.Register(L);
		WXKeyboardInputWrap.Register(L);
		WXGameClubWrap.Register(L);
		PCPlatformWrap.Register(L);
		SrpEngine_WebGL_RawImageAttachWrap.Register(L);
		SrpEngine_WebGL_ImageAttachWrap.Register(L);
		SrpEngine_WebGL_WebGLAliasAtlas_AliasAtlasTypeWrap.Register(L);
		SrpEngine_WebGL_AnimationAttachWrap.Register(L);
		WebGLSocketNetClientWrap.Register(L);
		SrpEngine_WebGL_BaseNetClientWrap.Register(L);
		ActorAnimControllerWrap.Register(L);
		SrpEngine_WebGL_AssetLoadPoolsWrap.Register(L);
		SrpEngine_WebGL_GameObjectsWrap.Register(L);
		SrpEngine_WebGL_SceneLoadsWrap.Register(L);
		SrpEngine_WebGL_StringPoolWrap.Register(L);
		ToluaCallWrap.Register(L);
		SrpEngine_WebGL_WebGLGameEngineEventWrap.Register(L);
		UIFollowDistanceWrap.Register(L);
		WebGLPlayerPrefsWrap.Register(L);
		EncryptMgrWrap.Register(L);
		ReportMgrWrap.Register(L);
		IosAuditMgrWrap.Register(L);
		RuntimeGUIMgrWrap.Register(L);
		WebGLJSUtilityWrap.Register(L);
		NavMeshFindWayWrap.Register(L);
		GroundTypeWrap.Register(L);
		NavColliderTypeWrap.Register(L);
		OptimizeShaderKeywordAssetWrap.Register(L);
		SrpEngine_RenderTexturesWrap.Register(L);
		ImageFontWrap.Register(L);
		WebGLProfileServerWrap.Register(L);
		ShadowProjectorWrap.Register(L);
		WeChatWASM_DeviceInfoWrap.Register(L);
		SrpEngine_WebGL_MainCameraCullUIWrap.Register(L);
		SrpEngine_AnimatorUtilityWrap.Register(L);
		SrpEngine_WebGL_UIBaseViewWrap.Register(L);
		ApplicationBrightnessWrap.Register(L);
		EmbedWebViewWrap.Register(L);
		EraseHandlerWrap.Register(L);
		FloatTweenWrap.Register(L);
		UIEffectWrap.Register(L);
		WebGLTouchWrap.Register(L);
		// Opens UnityEngine under the root. It stays open through the AudioClip block and is
		// closed by the EndModule right before Nirvana opens. Every BeginModule in between
		// (RectTransform, UI, Events, EventSystems, SceneManagement and the rest) therefore
		// becomes a child table, such as UnityEngine.UI.
		L.BeginModule("UnityEngine");
		UnityEngine_LogTypeWrap.Register(L);
		UnityEngine_RectTransformWrap.Register(L);
		UnityEngine_CanvasWrap.Register(L);
		UnityEngine_TextAnchorWrap.Register(L);
		UnityEngine_CanvasGroupWrap.Register(L);
		UnityEngine_RectWrap.Register(L);
		UnityEngine_AnimatorStateInfoWrap.Register(L);
		UnityEngine_RuntimePlatformWrap.Register(L);
		UnityEngine_RectTransformUtilityWrap.Register(L);
		UnityEngine_ScriptableObjectWrap.Register(L);
		UnityEngine_DebugWrap.Register(L);
		UnityEngine_PrimitiveTypeWrap.Register(L);
		UnityEngine_SystemInfoWrap.Register(L);
		UnityEngine_TextMeshWrap.Register(L);
		UnityEngine_RectOffsetWrap.Register(L);
		UnityEngine_WWWWrap.Register(L);
		UnityEngine_SpriteWrap.Register(L);
		UnityEngine_SpriteRendererWrap.Register(L);
		UnityEngine_ReflectionProbeWrap.Register(L);
		UnityEngine_GUIUtilityWrap.Register(L);
		UnityEngine_ComponentWrap.Register(L);
		UnityEngine_TransformWrap.Register(L);
		UnityEngine_LightWrap.Register(L);
		UnityEngine_MaterialWrap.Register(L);
		UnityEngine_CameraWrap.Register(L);
		UnityEngine_AudioSourceWrap.Register(L);
		UnityEngine_LineRendererWrap.Register(L);
		UnityEngine_WWWFormWrap.Register(L);
		UnityEngine_BehaviourWrap.Register(L);
		UnityEngine_MonoBehaviourWrap.Register(L);
		UnityEngine_GameObjectWrap.Register(L);
		UnityEngine_ApplicationWrap.Register(L);
		UnityEngine_PhysicsWrap.Register(L);
		UnityEngine_TimeWrap.Register(L);
		UnityEngine_TextureWrap.Register(L);
		UnityEngine_Texture2DWrap.Register(L);
		UnityEngine_RendererWrap.Register(L);
		UnityEngine_ScreenWrap.Register(L);
		UnityEngine_CameraClearFlagsWrap.Register(L);
		UnityEngine_AudioClipWrap.Register(L);
		UnityEngine_ParticleSystemWrap.Register(L);
		UnityEngine_AnimatorWrap.Register(L);
		UnityEngine_RuntimeAnimatorControllerWrap.Register(L);
		UnityEngine_InputWrap.Register(L);
		UnityEngine_KeyCodeWrap.Register(L);
		UnityEngine_SkinnedMeshRendererWrap.Register(L);
		UnityEngine_SkinQualityWrap.Register(L);
		UnityEngine_SpaceWrap.Register(L);
		UnityEngine_ResourcesWrap.Register(L);
		UnityEngine_AudioBehaviourWrap.Register(L);
		UnityEngine_ColliderWrap.Register(L);
		UnityEngine_TrackedReferenceWrap.Register(L);
		UnityEngine_AnimationBlendModeWrap.Register(L);
		// The RegFunction key is joined to the open module path, so Lua reaches this entry as
		// UnityEngine.RectTransform.ReapplyDrivenProperties. The C# handler's name is that same
		// path with dots replaced by underscores. The RegFunction calls in this method follow that
		// pairing, for example ListViewDelegate.CellViewDelegate and
		// ListViewDelegate_CellViewDelegate.
		L.BeginModule("RectTransform");
		UnityEngine_RectTransform_EdgeWrap.Register(L);
		L.RegFunction("ReapplyDrivenProperties", UnityEngine_RectTransform_ReapplyDrivenProperties);
		// Closing here returns to UnityEngine before UI opens. If this EndModule were dropped,
		// every later block would sit one level deeper: UI would become
		// UnityEngine.RectTransform.UI, and the final EndModule would close UnityEngine instead of
		// the root.
		L.EndModule();
		L.BeginModule("UI");
		UnityEngine_UI_GridLayoutGroupWrap.Register(L);
		UnityEngine_UI_SelectableWrap.Register(L);
		UnityEngine_UI_GraphicWrap.Register(L);
		UnityEngine_UI_CanvasScalerWrap.Register(L);
		UnityEngine_UI_MaskableGraphicWrap.Register(L);
		UnityEngine_UI_ButtonWrap.Register(L);
		UnityEngine_UI_ToggleWrap.Register(L);
		UnityEngine_UI_ToggleGroupWrap.Register(L);
		UnityEngine_UI_ImageWrap.Register(L);
		UnityEngine_UI_TextWrap.Register(L);
		UnityEngine_UI_OutlineWrap.Register(L);
		UnityEngine_UI_ScrollRectWrap.Register(L);
		UnityEngine_UI_InputFieldWrap.Register(L);
		UnityEngine_UI_DropdownWrap.Register(L);
		UnityEngine_UI_SliderWrap.Register(L);
		UnityEngine_UI_LayoutRebuilderWrap.Register(L);
		UnityEngine_UI_LayoutElementWrap.Register(L);
		UnityEngine_UI_HorizontalLayoutGroupWrap.Register(L);
		UnityEngine_UI_VerticalLayoutGroupWrap.Register(L);
		UnityEngine_UI_ShadowWrap.Register(L);
		UnityEngine_UI_BaseMeshEffectWrap.Register(L);
		UnityEngine_UI_GraphicRaycasterWrap.Register(L);
		UnityEngine_UI_RectMask2DWrap.Register(L);
		UnityEngine_UI_RawImageWrap.Register(L);
		UnityEngine_UI_LayoutGroupWrap.Register(L);
		UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap.Register(L);
		// Each of these short blocks opens a child of UnityEngine.UI and closes it at once, so the
		// next BeginModule starts again from UnityEngine.UI. Selectable, Button, Toggle, Image,
		// ScrollRect, InputField, Dropdown and Slider therefore end up as siblings.
		L.BeginModule("Selectable");
		UnityEngine_UI_Selectable_TransitionWrap.Register(L);
		L.EndModule();
		L.BeginModule("Button");
		UnityEngine_UI_Button_ButtonClickedEventWrap.Register(L);
		L.EndModule();
		L.BeginModule("Toggle");
		UnityEngine_UI_Toggle_ToggleEventWrap.Register(L);
		L.EndModule();
		L.BeginModule("Image");
		UnityEngine_UI_Image_TypeWrap.Register(L);
		L.EndModule();
		L.BeginModule("ScrollRect");
		UnityEngine_UI_ScrollRect_ScrollRectEventWrap.Register(L);
		L.EndModule();
		L.BeginModule("InputField");
		UnityEngine_UI_InputField_SubmitEventWrap.Register(L);
		UnityEngine_UI_InputField_OnChangeEventWrap.Register(L);
		// Registered inside InputField, after its two event wraps, so Lua sees it as
		// UnityEngine.UI.InputField.OnValidateInput, next to those wraps in the same table.
		L.RegFunction("OnValidateInput", UnityEngine_UI_InputField_OnValidateInput);
		L.EndModule();
		L.BeginModule("Dropdown");
		UnityEngine_UI_Dropdown_OptionDataWrap.Register(L);
		UnityEngine_UI_Dropdown_DropdownEventWrap.Register(L);
		L.EndModule();
		L.BeginModule("Slider");
		UnityEngine_UI_Slider_SliderEventWrap.Register(L);
		L.EndModule();
		// Closes UI itself, because Slider was already closed one line above. The stack is back at
		// UnityEngine, so Events opens as UnityEngine.Events and not as a child of UI.
		L.EndModule();
		L.BeginModule("Events");
		UnityEngine_Events_UnityEventBaseWrap.Register(L);
		UnityEngine_Events_UnityEventWrap.Register(L);
		UnityEngine_Events_UnityEvent_boolWrap.Register(L);
		UnityEngine_Events_UnityEvent_UnityEngine_Vector2Wrap.Register(L);
		UnityEngine_Events_UnityEvent_stringWrap.Register(L);
		UnityEngine_Events_UnityEvent_intWrap.Register(L);
		UnityEngine_Events_UnityEvent_floatWrap.Register(L);
		// Registers plain handler functions, not class wraps. The suffix after the base name tells
		// the keys apart, so UnityAction, UnityAction_bool and UnityAction_int are separate Lua
		// keys, each bound to its own handler. Adding a variant needs both a new key here and a
		// handler whose name matches its full path.
		L.RegFunction("UnityAction", UnityEngine_Events_UnityAction);
		L.RegFunction("UnityAction_bool", UnityEngine_Events_UnityAction_bool);
		L.RegFunction("UnityAction_UnityEngine_Vector2", UnityEngine_Events_UnityAction_UnityEngine_Vector2);
		L.RegFunction("UnityAction_string", UnityEngine_Events_UnityAction_string);
		L.RegFunction("UnityAction_int", UnityEngine_Events_UnityAction_int);
		L.RegFunction("UnityAction_float", UnityEngine_Events_UnityAction_float);
		L.RegFunction("UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode", UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode);
		L.RegFunction("UnityAction_UnityEngine_SceneManagement_Scene", UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene);
		L.RegFunction("UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene", UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene);
		L.RegFunction("UnityAction_UnityEngine_SpriteRenderer", UnityEngine_Events_UnityAction_UnityEngine_SpriteRenderer);
		L.EndModule();
		L.BeginModule("EventSystems");
		UnityEngine_EventSystems_UIBehaviourWrap.Register(L);
		UnityEngine_EventSystems_AbstractEventDataWrap.Register(L);
		UnityEngine_EventSystems_EventTriggerWrap.Register(L);
		UnityEngine_EventSystems_PointerEventDataWrap.Register(L);
		UnityEngine_EventSystems_BaseEventDataWrap.Register(L);
		UnityEngine_EventSystems_AxisEventDataWrap.Register(L);
		UnityEngine_EventSystems_BaseRaycasterWrap.Register(L);
		L.EndModule();
		L.BeginModule("SceneManagement");
		UnityEngine_SceneManagement_SceneManagerWrap.Register(L);
		UnityEngine_SceneManagement_LoadSceneModeWrap.Register(L);
		UnityEngine_SceneManagement_SceneWrap.Register(L);
		L.EndModule();
		L.BeginModule("Audio");
		UnityEngine_Audio_AudioMixerWrap.Register(L);
		L.EndModule();
		L.BeginModule("Playables");
		UnityEngine_Playables_PlayableDirectorWrap.Register(L);
		UnityEngine_Playables_PlayStateWrap.Register(L);
		L.EndModule();
		L.BeginModule("AI");
		UnityEngine_AI_NavMeshLinkDataWrap.Register(L);
		L.EndModule();
		// These four blocks contain only RegFunction calls and no Register. They reuse the names
		// Canvas, Camera, Application and AudioClip inside UnityEngine, after the
		// UnityEngine_CanvasWrap, UnityEngine_CameraWrap, UnityEngine_ApplicationWrap and
		// UnityEngine_AudioClipWrap registrations earlier in the same module.
		L.BeginModule("Canvas");
		L.RegFunction("WillRenderCanvases", UnityEngine_Canvas_WillRenderCanvases);
		L.EndModule();
		L.BeginModule("Camera");
		L.RegFunction("CameraCallback", UnityEngine_Camera_CameraCallback);
		L.EndModule();
		L.BeginModule("Application");
		L.RegFunction("AdvertisingIdentifierCallback", UnityEngine_Application_AdvertisingIdentifierCallback);
		L.RegFunction("LowMemoryCallback", UnityEngine_Application_LowMemoryCallback);
		L.RegFunction("LogCallback", UnityEngine_Application_LogCallback);
		L.EndModule();
		L.BeginModule("AudioClip");
		L.RegFunction("PCMReaderCallback", UnityEngine_AudioClip_PCMReaderCallback);
		L.RegFunction("PCMSetPositionCallback", UnityEngine_AudioClip_PCMSetPositionCallback);
		L.EndModule();
		// Closes UnityEngine and returns to the root. Every block from Nirvana down to
		// WebGLSocketNetClient is therefore a top-level table.
		L.EndModule();
		// Nirvana-prefixed wraps are registered in two places. These six run inside the Nirvana
		// table, while the earlier Nirvana_ calls ran at root. The EventTriggerListener and
		// ListView sub-blocks below come after Nirvana_EventTriggerListenerWrap and
		// Nirvana_ListViewWrap have already run.
		L.BeginModule("Nirvana");
		Nirvana_CircleImageWrap.Register(L);
		Nirvana_ListViewWrap.Register(L);
		Nirvana_Singleton_OverrideOrderGroupMgrWrap.Register(L);
		Nirvana_Singleton_RuntimeGUIMgrWrap.Register(L);
		Nirvana_LoadRawImageURLWrap.Register(L);
		Nirvana_RichTextGroup2Wrap.Register(L);
		L.BeginModule("ToggleClickHandler");
		L.RegFunction("PointerEventDelegate", Nirvana_ToggleClickHandler_PointerEventDelegate);
		L.EndModule();
		L.BeginModule("EventTriggerListener");
		L.RegFunction("PointerEventDelegate", Nirvana_EventTriggerListener_PointerEventDelegate);
		L.RegFunction("BaseEventDelegate", Nirvana_EventTriggerListener_BaseEventDelegate);
		L.RegFunction("AxisEventDelegate", Nirvana_EventTriggerListener_AxisEventDelegate);
		L.EndModule();
		L.BeginModule("ListView");
		L.RegFunction("GetCellDelegate", Nirvana_ListView_GetCellDelegate);
		L.RegFunction("CellCountDelegate", Nirvana_ListView_CellCountDelegate);
		L.RegFunction("GetCellSizeDelegate", Nirvana_ListView_GetCellSizeDelegate);
		L.RegFunction("RecycleCellDelegate", Nirvana_ListView_RecycleCellDelegate);
		L.EndModule();
		L.EndModule();
		// A root-level table holding a single wrap, registered after UIJoystickWrap ran at root
		// near the top of the method.
		L.BeginModule("UIJoystick");
		UIJoystick_JoystickModeWrap.Register(L);
		L.EndModule();
		L.BeginModule("EnhancedUI");
		L.BeginModule("EnhancedScroller");
		EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.Register(L);
		EnhancedUI_EnhancedScroller_EnhancedScrollerCellViewWrap.Register(L);
		L.RegFunction("CellViewVisibilityChangedDelegate", EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate);
		L.RegFunction("CellViewWillRecycleDelegate", EnhancedUI_EnhancedScroller_CellViewWillRecycleDelegate);
		L.RegFunction("ScrollerScrolledDelegate", EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate);
		L.RegFunction("ScrollerSnappedDelegate", EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate);
		L.RegFunction("ScrollerScrollingChangedDelegate", EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate);
		L.RegFunction("ScrollerTweeningChangedDelegate", EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate);
		L.RegFunction("ScrollerScrollingEndDelegate", EnhancedUI_EnhancedScroller_ScrollerScrollingEndDelegate);
		L.RegFunction("ScrollerSnapJumpToCenterDelegate", EnhancedUI_EnhancedScroller_ScrollerSnapJumpToCenterDelegate);
		// A BeginModule with the same name as the module still open creates a child instead of
		// reopening it, because the name is looked up inside the current table. The tween-type
		// wrap therefore lands in EnhancedUI.EnhancedScroller.EnhancedScroller. Three EndModule
		// calls are needed to get back to the root.
		L.BeginModule("EnhancedScroller");
		EnhancedUI_EnhancedScroller_EnhancedScroller_TweenTypeWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.EndModule();
		L.BeginModule("EmojiTextSpace");
		EmojiTextSpace_EmojiTextWrap.Register(L);
		L.EndModule();
		// Two levels deep, so the two SkeletonGraphic-related delegate entries are reached as
		// Spine.Unity.UpdateBonesDelegate and Spine.Unity.MeshGeneratorDelegate. Both EndModule
		// calls are needed before System opens at the root.
		L.BeginModule("Spine");
		L.BeginModule("Unity");
		Spine_Unity_SkeletonGraphicWrap.Register(L);
		L.RegFunction("UpdateBonesDelegate", Spine_Unity_UpdateBonesDelegate);
		L.RegFunction("MeshGeneratorDelegate", Spine_Unity_MeshGeneratorDelegate);
		L.EndModule();
		L.EndModule();
		// Delegate entries for Action, Func, Predicate and Comparison shapes, each keyed by a
		// flattened argument list. The Collections.Generic sub-block nests two levels, so it needs
		// two EndModule calls before the third one closes System.
		L.BeginModule("System");
		L.RegFunction("Action", System_Action);
		L.RegFunction("Predicate_int", System_Predicate_int);
		L.RegFunction("Action_int", System_Action_int);
		L.RegFunction("Comparison_int", System_Comparison_int);
		L.RegFunction("Func_int_int", System_Func_int_int);
		L.RegFunction("Action_float", System_Action_float);
		L.RegFunction("Action_string", System_Action_string);
		L.RegFunction("Action_int_float_float", System_Action_int_float_float);
		L.RegFunction("Action_string_UnityEngine_AnimatorStateInfo", System_Action_string_UnityEngine_AnimatorStateInfo);
		L.RegFunction("Action_bool_string", System_Action_bool_string);
		L.RegFunction("Action_UnityEngine_Canvas", System_Action_UnityEngine_Canvas);
		L.RegFunction("Action_UnityEngine_UI_Text", System_Action_UnityEngine_UI_Text);
		L.RegFunction("Action_bool", System_Action_bool);
		L.RegFunction("Action_UnityEngine_Playables_PlayableDirector", System_Action_UnityEngine_Playables_PlayableDirector);
		L.RegFunction("Action_QingGongState", System_Action_QingGongState);
		L.RegFunction("Action_double_int", System_Action_double_int);
		L.RegFunction("Action_float_float", System_Action_float_float);
		L.RegFunction("Action_bool_int", System_Action_bool_int);
		L.RegFunction("Action_UnityEngine_Camera_UnityEngine_Vector3_UnityEngine_Quaternion", System_Action_UnityEngine_Camera_UnityEngine_Vector3_UnityEngine_Quaternion);
		L.RegFunction("Action_bool_int_string", System_Action_bool_int_string);
		L.RegFunction("Action_int_string", System_Action_int_string);
		L.RegFunction("Action_bool_string_string", System_Action_bool_string_string);
		L.RegFunction("Action_string_string", System_Action_string_string);
		L.RegFunction("Func_float_bool", System_Func_float_bool);
		L.RegFunction("Action_UnityEngine_GameObject_int", System_Action_UnityEngine_GameObject_int);
		L.RegFunction("Predicate_string", System_Predicate_string);
		L.RegFunction("Comparison_string", System_Comparison_string);
		L.RegFunction("Action_UnityEngine_ReflectionProbe_UnityEngine_ReflectionProbe_ReflectionProbeEvent", System_Action_UnityEngine_ReflectionProbe_UnityEngine_ReflectionProbe_ReflectionProbeEvent);
		L.RegFunction("Action_UnityEngine_Cubemap", System_Action_UnityEngine_Cubemap);
		L.RegFunction("Action_UnityEngine_Texture", System_Action_UnityEngine_Texture);
		L.RegFunction("Action_int_UnityEngine_GameObject", System_Action_int_UnityEngine_GameObject);
		L.RegFunction("Action_strings", System_Action_strings);
		L.RegFunction("Action_bool_Unity_Collections_NativeArray_byte_ReadOnly", System_Action_bool_Unity_Collections_NativeArray_byte_ReadOnly);
		L.RegFunction("Action_bool_SrpEngine_WebGL_WebGLSharedBuffers_SharedBuffer", System_Action_bool_SrpEngine_WebGL_WebGLSharedBuffers_SharedBuffer);
		L.RegFunction("Action_UnityEngine_AssetBundle_SrpEngine_WebGL_WebGLLoadUtility_LoadResult", System_Action_UnityEngine_AssetBundle_SrpEngine_WebGL_WebGLLoadUtility_LoadResult);
		L.RegFunction("Action_string_bool", System_Action_string_bool);
		L.RegFunction("Action_double", System_Action_double);
		L.RegFunction("Action_System_Action_int", System_Action_System_Action_int);
		L.RegFunction("Action_int_UnityEngine_Object", System_Action_int_UnityEngine_Object);
		L.RegFunction("Action_UnityEngine_GameObject", System_Action_UnityEngine_GameObject);
		L.RegFunction("Func_bool", System_Func_bool);
		L.RegFunction("Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair", System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair);
		L.BeginModule("Collections");
		L.BeginModule("Generic");
		System_Collections_Generic_List_stringWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.EndModule();
		// Three levels deep: DG, then Tweening, then Core. The DOTween, Tween, Sequence and enum
		// wraps sit in DG.Tweening, and the TweenerCore wraps and getter/setter entries sit in
		// DG.Tweening.Core. The three EndModule calls at the end of the block unwind Core,
		// Tweening and DG in that order.
		L.BeginModule("DG");
		L.BeginModule("Tweening");
		DG_Tweening_DOTweenWrap.Register(L);
		DG_Tweening_TweenWrap.Register(L);
		DG_Tweening_SequenceWrap.Register(L);
		DG_Tweening_TweenerWrap.Register(L);
		DG_Tweening_LoopTypeWrap.Register(L);
		DG_Tweening_PathModeWrap.Register(L);
		DG_Tweening_PathTypeWrap.Register(L);
		DG_Tweening_RotateModeWrap.Register(L);
		DG_Tweening_EaseWrap.Register(L);
		L.RegFunction("TweenCallback", DG_Tweening_TweenCallback);
		L.RegFunction("EaseFunction", DG_Tweening_EaseFunction);
		L.RegFunction("TweenCallback_int", DG_Tweening_TweenCallback_int);
		L.BeginModule("Core");
		DG_Tweening_Core_TweenerCore_float_float_DG_Tweening_Plugins_Options_FloatOptionsWrap.Register(L);
		DG_Tweening_Core_TweenerCore_UnityEngine_Vector2_UnityEngine_Vector2_DG_Tweening_Plugins_Options_VectorOptionsWrap.Register(L);
		DG_Tweening_Core_TweenerCore_UnityEngine_Vector3_UnityEngine_Vector3_DG_Tweening_Plugins_Options_VectorOptionsWrap.Register(L);
		DG_Tweening_Core_TweenerCore_UnityEngine_Vector3_UnityEngine_Vector3s_DG_Tweening_Plugins_Options_Vector3ArrayOptionsWrap.Register(L);
		DG_Tweening_Core_TweenerCore_UnityEngine_Quaternion_UnityEngine_Vector3_DG_Tweening_Plugins_Options_QuaternionOptionsWrap.Register(L);
		// Getter and setter entries come in pairs for 14 value types, from float through
		// RectOffset. Each half is a separate key, such as DOGetter_float and DOSetter_float. The
		// order inside a pair varies and has no effect, since each key is independent.
		L.RegFunction("DOSetter_float", DG_Tweening_Core_DOSetter_float);
		L.RegFunction("DOGetter_float", DG_Tweening_Core_DOGetter_float);
		L.RegFunction("DOGetter_double", DG_Tweening_Core_DOGetter_double);
		L.RegFunction("DOSetter_double", DG_Tweening_Core_DOSetter_double);
		L.RegFunction("DOGetter_int", DG_Tweening_Core_DOGetter_int);
		L.RegFunction("DOSetter_int", DG_Tweening_Core_DOSetter_int);
		L.RegFunction("DOGetter_uint", DG_Tweening_Core_DOGetter_uint);
		L.RegFunction("DOSetter_uint", DG_Tweening_Core_DOSetter_uint);
		L.RegFunction("DOGetter_long", DG_Tweening_Core_DOGetter_long);
		L.RegFunction("DOSetter_long", DG_Tweening_Core_DOSetter_long);
		L.RegFunction("DOGetter_ulong", DG_Tweening_Core_DOGetter_ulong);
		L.RegFunction("DOSetter_ulong", DG_Tweening_Core_DOSetter_ulong);
		L.RegFunction("DOGetter_string", DG_Tweening_Core_DOGetter_string);
		L.RegFunction("DOSetter_string", DG_Tweening_Core_DOSetter_string);
		L.RegFunction("DOGetter_UnityEngine_Vector2", DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
		L.RegFunction("DOSetter_UnityEngine_Vector2", DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
		L.RegFunction("DOGetter_UnityEngine_Vector3", DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
		L.RegFunction("DOSetter_UnityEngine_Vector3", DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
		L.RegFunction("DOGetter_UnityEngine_Vector4", DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
		L.RegFunction("DOSetter_UnityEngine_Vector4", DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
		L.RegFunction("DOGetter_UnityEngine_Quaternion", DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
		L.RegFunction("DOSetter_UnityEngine_Quaternion", DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
		L.RegFunction("DOGetter_UnityEngine_Color", DG_Tweening_Core_DOGetter_UnityEngine_Color);
		L.RegFunction("DOSetter_UnityEngine_Color", DG_Tweening_Core_DOSetter_UnityEngine_Color);
		L.RegFunction("DOGetter_UnityEngine_Rect", DG_Tweening_Core_DOGetter_UnityEngine_Rect);
		L.RegFunction("DOSetter_UnityEngine_Rect", DG_Tweening_Core_DOSetter_UnityEngine_Rect);
		L.RegFunction("DOGetter_UnityEngine_RectOffset", DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
		L.RegFunction("DOSetter_UnityEngine_RectOffset", DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
		L.EndModule();
		L.EndModule();
		L.EndModule();
		L.BeginModule("Game");
		Game_GameObjectAttachWrap.Register(L);
		L.EndModule();
		// Five one-wrap blocks. Each opens a root-level table and registers its ClipItem wrap
		// inside it. The root-level audio wraps with the same base names were registered much
		// earlier, before UnityEngine opened.
		L.BeginModule("WebGLWXAudio");
		WebGLWXAudio_ClipItemWrap.Register(L);
		L.EndModule();
		L.BeginModule("WebGLMgcAudio");
		WebGLMgcAudio_ClipItemWrap.Register(L);
		L.EndModule();
		L.BeginModule("WebGLHWQuickAudio");
		WebGLHWQuickAudio_ClipItemWrap.Register(L);
		L.EndModule();
		L.BeginModule("WebGLOPPOAudio");
		WebGLOPPOAudio_ClipItemWrap.Register(L);
		L.EndModule();
		L.BeginModule("WebGLByteGameAudio");
		WebGLByteGameAudio_ClipItemWrap.Register(L);
		L.EndModule();
		L.BeginModule("YYSDK");
		YYSDK_YYSDKManagerHandlerWrap.Register(L);
		L.EndModule();
		// Uses the same nested same-name pattern as EnhancedScroller. BaseFinger is registered in
		// HedgehogTeam.EasyTouch, and the touch, tap, drag, swipe, pinch and twist handler entries
		// go one level deeper, in HedgehogTeam.EasyTouch.EasyTouch. All three EndModule calls
		// below are needed to reach the root again.
		L.BeginModule("HedgehogTeam");
		L.BeginModule("EasyTouch");
		HedgehogTeam_EasyTouch_BaseFingerWrap.Register(L);
		L.BeginModule("EasyTouch");
		L.RegFunction("TouchCancelHandler", HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler);
		L.RegFunction("Cancel2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler);
		L.RegFunction("TouchStartHandler", HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler);
		L.RegFunction("TouchDownHandler", HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler);
		L.RegFunction("TouchUpHandler", HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler);
		L.RegFunction("SimpleTapHandler", HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler);
		L.RegFunction("DoubleTapHandler", HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler);
		L.RegFunction("LongTapStartHandler", HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler);
		L.RegFunction("LongTapHandler", HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler);
		L.RegFunction("LongTapEndHandler", HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler);
		L.RegFunction("DragStartHandler", HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler);
		L.RegFunction("DragHandler", HedgehogTeam_EasyTouch_EasyTouch_DragHandler);
		L.RegFunction("DragEndHandler", HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler);
		L.RegFunction("SwipeStartHandler", HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler);
		L.RegFunction("SwipeHandler", HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler);
		L.RegFunction("SwipeEndHandler", HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler);
		L.RegFunction("TouchStart2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler);
		L.RegFunction("TouchDown2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler);
		L.RegFunction("TouchUp2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler);
		L.RegFunction("SimpleTap2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler);
		L.RegFunction("DoubleTap2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler);
		L.RegFunction("LongTapStart2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler);
		L.RegFunction("LongTap2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler);
		L.RegFunction("LongTapEnd2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler);
		L.RegFunction("TwistHandler", HedgehogTeam_EasyTouch_EasyTouch_TwistHandler);
		L.RegFunction("TwistEndHandler", HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler);
		L.RegFunction("PinchHandler", HedgehogTeam_EasyTouch_EasyTouch_PinchHandler);
		L.RegFunction("PinchInHandler", HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler);
		L.RegFunction("PinchOutHandler", HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler);
		L.RegFunction("PinchEndHandler", HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler);
		L.RegFunction("DragStart2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler);
		L.RegFunction("Drag2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler);
		L.RegFunction("DragEnd2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler);
		L.RegFunction("SwipeStart2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler);
		L.RegFunction("Swipe2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler);
		L.RegFunction("SwipeEnd2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler);
		L.RegFunction("EasyTouchIsReadyHandler", HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler);
		L.RegFunction("OverUIElementHandler", HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler);
		L.RegFunction("UIElementTouchUpHandler", HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler);
		L.EndModule();
		L.EndModule();
		L.EndModule();
		// SrpEngine_Singleton_MaterialMgrWrap runs in SrpEngine. The WebGL child then holds the
		// warmup, memory, settings and load wraps, and has WebGLProfiles and BaseNetClient as its
		// own children. Two EndModule calls after BaseNetClient close WebGL and then SrpEngine.
		L.BeginModule("SrpEngine");
		SrpEngine_Singleton_MaterialMgrWrap.Register(L);
		L.BeginModule("WebGL");
		SrpEngine_WebGL_ShaderWarmupWrap.Register(L);
		SrpEngine_WebGL_TextWarmupWrap.Register(L);
		SrpEngine_WebGL_WebGLMemoryWrap.Register(L);
		SrpEngine_WebGL_WebGLPlatSettingWrap.Register(L);
		SrpEngine_WebGL_WebGLPreLoadWrap.Register(L);
		SrpEngine_WebGL_WebGLStealLoadWrap.Register(L);
		L.BeginModule("WebGLProfiles");
		L.RegFunction("GetPixelRatioAction", SrpEngine_WebGL_WebGLProfiles_GetPixelRatioAction);
		L.RegFunction("LuaCollectgarbageAction", SrpEngine_WebGL_WebGLProfiles_LuaCollectgarbageAction);
		L.EndModule();
		L.BeginModule("BaseNetClient");
		L.RegFunction("ReceiveDelegate", SrpEngine_WebGL_BaseNetClient_ReceiveDelegate);
		L.RegFunction("DisconnectDelegate", SrpEngine_WebGL_BaseNetClient_DisconnectDelegate);
		L.RegFunction("ConnectDelegate", SrpEngine_WebGL_BaseNetClient_ConnectDelegate);
		L.EndModule();
		L.EndModule();
		L.EndModule();
		// Root-level tables for per-class delegate entries. ClickManager, UIDrag,
		// PageViewSimpleDelegate and WebGLSocketNetClient share their base names with the classes
		// imported by using static at the top.
		L.BeginModule("ClickManager");
		L.RegFunction("ClickGroundDelegate", ClickManager_ClickGroundDelegate);
		L.EndModule();
		L.BeginModule("UIDrag");
		L.RegFunction("DropCallBackAction", UIDrag_DropCallBackAction);
		L.EndModule();
		L.BeginModule("ListViewDelegate");
		L.RegFunction("NumberOfCellsDelegate", ListViewDelegate_NumberOfCellsDelegate);
		L.RegFunction("CellViewSizeDelegate", ListViewDelegate_CellViewSizeDelegate);
		L.RegFunction("CellViewDelegate", ListViewDelegate_CellViewDelegate);
		L.EndModule();
		L.BeginModule("ListViewCell");
		L.RegFunction("RefreshCell", ListViewCell_RefreshCell);
		L.EndModule();
		// Both ListViewSimpleDelegate and PageViewSimpleDelegate, like ListViewDelegate above,
		// register a NumberOfCellsDelegate key. The keys live in different tables, so they do not
		// overwrite one another, and each is bound to a different handler.
		L.BeginModule("ListViewSimpleDelegate");
		L.RegFunction("NumberOfCellsDelegate", ListViewSimpleDelegate_NumberOfCellsDelegate);
		L.RegFunction("CellSizeDelegate", ListViewSimpleDelegate_CellSizeDelegate);
		L.RegFunction("CellRefreshDelegate", ListViewSimpleDelegate_CellRefreshDelegate);
		L.EndModule();
		L.BeginModule("PageViewSimpleDelegate");
		L.RegFunction("NumberOfCellsDelegate", PageViewSimpleDelegate_NumberOfCellsDelegate);
		L.RegFunction("CellRefreshDelegate", PageViewSimpleDelegate_CellRefreshDelegate);
		L.RegFunction("CellRecycleDelegate", PageViewSimpleDelegate_CellRecycleDelegate);
		L.EndModule();
		L.BeginModule("RuntimeAssetHelper");
		RuntimeAssetHelper_WriteHandleWrap.Register(L);
		L.EndModule();
		L.BeginModule("WebGLSocketNetClient");
		L.RegFunction("ReceiveMessageDelegate", WebGLSocketNetClient_ReceiveMessageDelegate);
		L.EndModule();
		// Closes the root module opened with BeginModule(null). The preload section that follows
		// therefore runs with no module open.
		L.EndModule();
		// These five types are not bound now. Each name is recorded together with an open function
		// and its Type, and the binding runs when Lua first requires that name, for example
		// require("UnityEngine.MeshRenderer"). Their binding cost is therefore mostly outside the
		// time logged below, since only the recording happens within it.
		L.BeginPreLoad();
		L.AddPreLoad("UnityEngine.MeshRenderer", LuaOpen_UnityEngine_MeshRenderer, typeof(UnityEngine.MeshRenderer));
		L.AddPreLoad("UnityEngine.CapsuleCollider", LuaOpen_UnityEngine_CapsuleCollider, typeof(UnityEngine.CapsuleCollider));
		L.AddPreLoad("UnityEngine.Animation", LuaOpen_UnityEngine_Animation, typeof(UnityEngine.Animation));
		L.AddPreLoad("UnityEngine.AnimationClip", LuaOpen_UnityEngine_AnimationClip, typeof(UnityEngine.AnimationClip));
		L.AddPreLoad("UnityEngine.AnimationState", LuaOpen_UnityEngine_AnimationState, typeof(UnityEngine.AnimationState));
		L.EndPreLoad();
		// Logs the elapsed real time in seconds as a float. If the clock read 2.10 at the start
		// and 2.35 here, the message reports 0.25.
		Debugger.Log("Register lua type cost time: {0}", (UnityEngine.Time.realtimeSinceStartup - realtimeSinceStartup));
	}
}
