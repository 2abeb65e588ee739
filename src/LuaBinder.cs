/*
 * Registers named script-facing wrapper types into the scripting state passed as the IntPtr, at
 * most once per name for the whole process. A caller passes a bare type name; Bind checks and
 * records it in the shared wrapList, appends "Wrap", and dispatches through a string switch to the
 * single matching static Register call, forwarding the same pointer unchanged. The list is checked
 * and filled before the switch runs, so the record of what was asked for is kept even when no case
 * matches. Order of calls matters only through that list: the first call for a name does the work
 * and every later call with the same name returns at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Static holder with no instance state; its only state is wrapList, which is a single list for the
/// whole program rather than one list per pointer. Because of that, binding "Camera" against one
/// pointer and then calling Bind with a different pointer and "Camera" returns early at the guard,
/// so the second state never gets CameraWrap.Register called on it through this method unless
/// wrapList is cleared in between.
/// </summary>
public static class LuaBinder
{
    /// <summary>
    /// Resolves one bare name to one Register call and performs it at most once. L is never read
    /// here; it is only handed through to the chosen Register method. The default of null means
    /// Bind(L) with no name does nothing and records nothing. Worked trace: Bind(L, "Camera") finds
    /// "Camera" absent, adds it, builds "CameraWrap", and runs CameraWrap.Register(L); a second
    /// Bind(L, "Camera") stops at the guard. Each call registers exactly one wrapper, so related
    /// types such as Component and Behaviour each need their own call.
    /// </summary>
    public static void Bind(IntPtr L, string type = null)
    {
        // Guard for the two cases that skip all work: a null name, and a name already in wrapList.
        // The test uses the bare name as given, before the suffix is added, so the list holds
        // values like "Camera" and never "CameraWrap". Contains is a linear scan with the default
        // string comparison, so the check is case-sensitive and its cost grows with the number of
        // names bound so far.
        if (type == null || wrapList.Contains(type))
        {
            // Early exit leaves wrapList untouched, so repeated calls are cheap and have no effect
            // on the Lua side.
            return;
        }
        // Recording happens before the dispatch, not after a successful Register. Consequences
        // traced from the code: a name that matches no case, for example "Camra", is still added
        // and will be skipped on every later call; an empty string is also added, becomes "Wrap",
        // matches nothing, and is then skipped; and if a Register call throws, the name is already
        // recorded, so calling Bind again with it returns at the guard instead of retrying.
        wrapList.Add(type);
        // The switch labels are the wrapper class names, which is why the suffix is appended here
        // and not stored in the list. Passing a name that already ends in Wrap doubles it:
        // "CameraWrap" becomes "CameraWrapWrap", which matches no label, while "CameraWrap" itself
        // is what gets recorded.
        type += "Wrap";
        // Matching is an exact, case-sensitive comparison of the whole string, with no prefix,
        // suffix or case-folding rules. Every case ends in break, so one call can run at most one
        // Register. There is no default branch, so an unknown name falls out of the switch
        // silently and Bind returns normally with nothing registered.
        switch (type)
        {
            // The argument that reaches this case is "ActorObjectList"; the same pattern holds for
            // every label below, where the expected argument is the label with the trailing Wrap
            // removed.
            case "ActorObjectListWrap":
                ActorObjectListWrap.Register(L);
                break;
            case "ActorTagWrap":
                ActorTagWrap.Register(L);
                break;
            case "AlwaysLookAtWrap":
                AlwaysLookAtWrap.Register(L);
                break;
            case "AndroidJavaClassWrap":
                AndroidJavaClassWrap.Register(L);
                break;
            case "AndroidJavaObjectWrap":
                AndroidJavaObjectWrap.Register(L);
                break;
            case "AnimationBlendModeWrap":
                AnimationBlendModeWrap.Register(L);
                break;
            case "AnimationClipWrap":
                AnimationClipWrap.Register(L);
                break;
            case "AnimationCurveWrap":
                AnimationCurveWrap.Register(L);
                break;
            case "AnimationStateWrap":
                AnimationStateWrap.Register(L);
                break;
            // "Animation" reaches this case while "AnimationState" reaches the one above; exact
            // matching keeps names that share a prefix apart, and each is recorded separately in
            // wrapList.
            case "AnimationWrap":
                AnimationWrap.Register(L);
                break;
            case "AnimatorEventWrap":
                AnimatorEventWrap.Register(L);
                break;
            case "AnimatorWrap":
                AnimatorWrap.Register(L);
                break;
            case "ApplicationWrap":
                ApplicationWrap.Register(L);
                break;
            case "AssetBundleWrap":
                AssetBundleWrap.Register(L);
                break;
            case "AsyncOperationWrap":
                AsyncOperationWrap.Register(L);
                break;
            case "AudioClipWrap":
                AudioClipWrap.Register(L);
                break;
            case "AudioListenerWrap":
                AudioListenerWrap.Register(L);
                break;
            case "AudioSourceWrap":
                AudioSourceWrap.Register(L);
                break;
            case "AutoChangeMaterialWrap":
                AutoChangeMaterialWrap.Register(L);
                break;
            case "BehaviourWrap":
                BehaviourWrap.Register(L);
                break;
            case "BlendWeightsWrap":
                BlendWeightsWrap.Register(L);
                break;
            case "BloomOptimizedWrap":
                BloomOptimizedWrap.Register(L);
                break;
            case "BoxColliderWrap":
                BoxColliderWrap.Register(L);
                break;
            case "CameraClearFlagsWrap":
                CameraClearFlagsWrap.Register(L);
                break;
            case "CameraEffectCommonS2DWrap":
                CameraEffectCommonS2DWrap.Register(L);
                break;
            case "CameraEffectFadeWrap":
                CameraEffectFadeWrap.Register(L);
                break;
            case "CameraFollowWrap":
                CameraFollowWrap.Register(L);
                break;
            case "CameraWrap":
                CameraWrap.Register(L);
                break;
            case "CancelSkillControllerWrap":
                CancelSkillControllerWrap.Register(L);
                break;
            case "CanvasGroupWrap":
                CanvasGroupWrap.Register(L);
                break;
            case "CanvasWrap":
                CanvasWrap.Register(L);
                break;
            case "CanYingWrap":
                CanYingWrap.Register(L);
                break;
            case "CGActorContainerWrap":
                CGActorContainerWrap.Register(L);
                break;
            case "CharacterControllerWrap":
                CharacterControllerWrap.Register(L);
                break;
            // Labels containing underscores need the underscores in the argument too, so the
            // caller passes "CinemaDirector_Cutscene"; a name with dots or without the underscore
            // matches nothing but is still recorded.
            case "CinemaDirector_CutsceneWrap":
                CinemaDirector_CutsceneWrap.Register(L);
                break;
            case "ColliderWrap":
                ColliderWrap.Register(L);
                break;
            case "Colorful_BaseEffectWrap":
                Colorful_BaseEffectWrap.Register(L);
                break;
            case "Colorful_ContrastVignetteWrap":
                Colorful_ContrastVignetteWrap.Register(L);
                break;
            case "Colorful_FastVignetteWrap":
                Colorful_FastVignetteWrap.Register(L);
                break;
            // The argument here is "Colorful_FastVignette_ColorMode", distinct from
            // "Colorful_FastVignette" at the case above, so binding one never binds the other.
            case "Colorful_FastVignette_ColorModeWrap":
                Colorful_FastVignette_ColorModeWrap.Register(L);
                break;
            case "Colorful_GaussianBlurWrap":
                Colorful_GaussianBlurWrap.Register(L);
                break;
            case "Colorful_RadialBlurWrap":
                Colorful_RadialBlurWrap.Register(L);
                break;
            case "ColorWrap":
                ColorWrap.Register(L);
                break;
            case "ComponentWrap":
                ComponentWrap.Register(L);
                break;
            case "CustomValueWrap":
                CustomValueWrap.Register(L);
                break;
            case "DebuggerWrap":
                DebuggerWrap.Register(L);
                break;
            case "DebugWrap":
                DebugWrap.Register(L);
                break;
            case "DelegateFactoryWrap":
                DelegateFactoryWrap.Register(L);
                break;
            case "DelegateWrap":
                DelegateWrap.Register(L);
                break;
            case "DependentResourceWrap":
                DependentResourceWrap.Register(L);
                break;
            case "DG_Tweening_DOTweenVisualManagerWrap":
                DG_Tweening_DOTweenVisualManagerWrap.Register(L);
                break;
            case "DG_Tweening_DOTweenWrap":
                DG_Tweening_DOTweenWrap.Register(L);
                break;
            case "DG_Tweening_EaseWrap":
                DG_Tweening_EaseWrap.Register(L);
                break;
            case "DG_Tweening_RotateModeWrap":
                DG_Tweening_RotateModeWrap.Register(L);
                break;
            case "DG_Tweening_SequenceWrap":
                DG_Tweening_SequenceWrap.Register(L);
                break;
            case "DG_Tweening_ShortcutExtensions46Wrap":
                DG_Tweening_ShortcutExtensions46Wrap.Register(L);
                break;
            case "DG_Tweening_ShortcutExtensionsWrap":
                DG_Tweening_ShortcutExtensionsWrap.Register(L);
                break;
            // "DG_Tweening_Tweener" reaches this case and "DG_Tweening_Tween" reaches the label
            // further down; since matching is exact, binding one of them leaves the other
            // unregistered until it is bound by its own call.
            case "DG_Tweening_TweenerWrap":
                DG_Tweening_TweenerWrap.Register(L);
                break;
            case "DG_Tweening_TweenExtensionsWrap":
                DG_Tweening_TweenExtensionsWrap.Register(L);
                break;
            case "DG_Tweening_TweenSettingsExtensionsWrap":
                DG_Tweening_TweenSettingsExtensionsWrap.Register(L);
                break;
            case "DG_Tweening_TweenWrap":
                DG_Tweening_TweenWrap.Register(L);
                break;
            case "DoTweenHelperWrap":
                DoTweenHelperWrap.Register(L);
                break;
            case "EffectCameraWrap":
                EffectCameraWrap.Register(L);
                break;
            // This label starts with a lower-case letter, so only "eGUIMove" reaches it;
            // "EGUIMove" finds no case yet is added to wrapList, which then also blocks nothing
            // for "eGUIMove" because the list comparison is case-sensitive as well.
            case "eGUIMoveWrap":
                eGUIMoveWrap.Register(L);
                break;
            case "EnhancedUI_EnhancedScroller_EnhancedScrollerCellViewWrap":
                EnhancedUI_EnhancedScroller_EnhancedScrollerCellViewWrap.Register(L);
                break;
            case "EnhancedUI_EnhancedScroller_EnhancedScrollerWrap":
                EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.Register(L);
                break;
            // Longest-style label: the expected argument is everything before the final Wrap,
            // "EnhancedUI_EnhancedScroller_EnhancedScroller_TweenType", and only the last four
            // characters are supplied by the suffix step.
            case "EnhancedUI_EnhancedScroller_EnhancedScroller_TweenTypeWrap":
                EnhancedUI_EnhancedScroller_EnhancedScroller_TweenTypeWrap.Register(L);
                break;
            case "EnumWrap":
                EnumWrap.Register(L);
                break;
            case "ETCJoystickWrap":
                ETCJoystickWrap.Register(L);
                break;
            case "FlareWrap":
                FlareWrap.Register(L);
                break;
            case "FootDownEventWrap":
                FootDownEventWrap.Register(L);
                break;
            case "GameObjectWrap":
                GameObjectWrap.Register(L);
                break;
            case "GEAnimSystemWrap":
                GEAnimSystemWrap.Register(L);
                break;
            case "GEAnimWrap":
                GEAnimWrap.Register(L);
                break;
            case "GradientColorWrap":
                GradientColorWrap.Register(L);
                break;
            case "GrassManagerWrap":
                GrassManagerWrap.Register(L);
                break;
            case "GUIAnimSystemWrap":
                GUIAnimSystemWrap.Register(L);
                break;
            case "GUIAnimWrap":
                GUIAnimWrap.Register(L);
                break;
            case "HideUnuseComWrap":
                HideUnuseComWrap.Register(L);
                break;
            case "HudBaseWrap":
                HudBaseWrap.Register(L);
                break;
            case "HudControllerWrap":
                HudControllerWrap.Register(L);
                break;
            case "HudImageMeshWrap":
                HudImageMeshWrap.Register(L);
                break;
            case "HudLayoutElementWrap":
                HudLayoutElementWrap.Register(L);
                break;
            case "HudLayoutWrap":
                HudLayoutWrap.Register(L);
                break;
            case "HudMeshBaseWrap":
                HudMeshBaseWrap.Register(L);
                break;
            case "HudTextMeshWrap":
                HudTextMeshWrap.Register(L);
                break;
            // Dispatch here is by name only; nothing in Bind checks that the name corresponds to
            // an actual runtime type, so the string alone decides which Register runs.
            case "IEnumeratorWrap":
                IEnumeratorWrap.Register(L);
                break;
            case "ImageEffect_MoblieBloomWrap":
                ImageEffect_MoblieBloomWrap.Register(L);
                break;
            case "InputWrap":
                InputWrap.Register(L);
                break;
            case "IOSIAPPayWrap":
                IOSIAPPayWrap.Register(L);
                break;
            case "JumpNumberWrap":
                JumpNumberWrap.Register(L);
                break;
            case "KeyCodeWrap":
                KeyCodeWrap.Register(L);
                break;
            case "LightTypeWrap":
                LightTypeWrap.Register(L);
                break;
            case "LightWrap":
                LightWrap.Register(L);
                break;
            case "LineRendererWrap":
                LineRendererWrap.Register(L);
                break;
            case "LiteNavMeshAngentWrap":
                LiteNavMeshAngentWrap.Register(L);
                break;
            case "LocalNotificationImplWrap":
                LocalNotificationImplWrap.Register(L);
                break;
            case "LoginManager_BelraVelWrap":
                LoginManager_BelraVelWrap.Register(L);
                break;
            case "LuaComponentWrap":
                LuaComponentWrap.Register(L);
                break;
            case "LuaGCAsyncWrap":
                LuaGCAsyncWrap.Register(L);
                break;
            case "MainCameraControllerWrap":
                MainCameraControllerWrap.Register(L);
                break;
            case "MaterialWrap":
                MaterialWrap.Register(L);
                break;
            case "MegaMorphHelperWrap":
                MegaMorphHelperWrap.Register(L);
                break;
            case "MeshColliderWrap":
                MeshColliderWrap.Register(L);
                break;
            case "MeshRendererWrap":
                MeshRendererWrap.Register(L);
                break;
            case "MonoBehaviourWrap":
                MonoBehaviourWrap.Register(L);
                break;
            case "NewSkillJoyStickControllerWrap":
                NewSkillJoyStickControllerWrap.Register(L);
                break;
            case "ObjectTraceManagerWrap":
                ObjectTraceManagerWrap.Register(L);
                break;
            // "Object" reaches this case and "System_Object" reaches the case further down; they
            // are two different entries in wrapList and two separate Register calls.
            case "ObjectWrap":
                ObjectWrap.Register(L);
                break;
            case "ParticleAnimatorWrap":
                ParticleAnimatorWrap.Register(L);
                break;
            case "ParticleEmitterWrap":
                ParticleEmitterWrap.Register(L);
                break;
            case "ParticleHelperWrap":
                ParticleHelperWrap.Register(L);
                break;
            case "ParticleRendererWrap":
                ParticleRendererWrap.Register(L);
                break;
            case "ParticleSystemWrap":
                ParticleSystemWrap.Register(L);
                break;
            case "PhysicsWrap":
                PhysicsWrap.Register(L);
                break;
            case "PlatformCodeWrap":
                PlatformCodeWrap.Register(L);
                break;
            case "PlayModeWrap":
                PlayModeWrap.Register(L);
                break;
            case "PostEffectsBaseStandarWrap":
                PostEffectsBaseStandarWrap.Register(L);
                break;
            case "QualitySettingsWrap":
                QualitySettingsWrap.Register(L);
                break;
            case "QueueModeWrap":
                QueueModeWrap.Register(L);
                break;
            case "RectOffsetWrap":
                RectOffsetWrap.Register(L);
                break;
            case "RectTransformUtilityWrap":
                RectTransformUtilityWrap.Register(L);
                break;
            case "RectTransformWrap":
                RectTransformWrap.Register(L);
                break;
            // The argument for this case is "RectTransform_Axis"; binding "RectTransform" reaches
            // only the label just above and does not also bind this one.
            case "RectTransform_AxisWrap":
                RectTransform_AxisWrap.Register(L);
                break;
            case "RectWrap":
                RectWrap.Register(L);
                break;
            case "RendererWrap":
                RendererWrap.Register(L);
                break;
            case "RenderModeWrap":
                RenderModeWrap.Register(L);
                break;
            case "RenderSettingsWrap":
                RenderSettingsWrap.Register(L);
                break;
            case "RenderTextureWrap":
                RenderTextureWrap.Register(L);
                break;
            case "ResourcesWrap":
                ResourcesWrap.Register(L);
                break;
            case "ReyunSDKWrap":
                ReyunSDKWrap.Register(L);
                break;
            case "RichTextWrap":
                RichTextWrap.Register(L);
                break;
            case "RideFlyAgentWrap":
                RideFlyAgentWrap.Register(L);
                break;
            case "RigidbodyWrap":
                RigidbodyWrap.Register(L);
                break;
            case "ScreenInputControllerWrap":
                ScreenInputControllerWrap.Register(L);
                break;
            case "ScreenWrap":
                ScreenWrap.Register(L);
                break;
            case "ScrollViewExntenWrap":
                ScrollViewExntenWrap.Register(L);
                break;
            case "SendMessageOptionsWrap":
                SendMessageOptionsWrap.Register(L);
                break;
            case "SetShadowInfoWrap":
                SetShadowInfoWrap.Register(L);
                break;
            case "ShaderManagerWrap":
                ShaderManagerWrap.Register(L);
                break;
            case "ShaderVariableManagerWrap":
                ShaderVariableManagerWrap.Register(L);
                break;
            case "ShaderWrap":
                ShaderWrap.Register(L);
                break;
            case "ShadowFollowComWrap":
                ShadowFollowComWrap.Register(L);
                break;
            case "SimpleFramework_AppConstWrap":
                SimpleFramework_AppConstWrap.Register(L);
                break;
            case "SimpleFramework_ByteBufferWrap":
                SimpleFramework_ByteBufferWrap.Register(L);
                break;
            case "SimpleFramework_LuaBehaviourWrap":
                SimpleFramework_LuaBehaviourWrap.Register(L);
                break;
            case "SimpleFramework_LuaHelperWrap":
                SimpleFramework_LuaHelperWrap.Register(L);
                break;
            case "SimpleFramework_Manager_GameManagerWrap":
                SimpleFramework_Manager_GameManagerWrap.Register(L);
                break;
            case "SimpleFramework_Manager_LevelLoadManagerWrap":
                SimpleFramework_Manager_LevelLoadManagerWrap.Register(L);
                break;
            case "SimpleFramework_Manager_NetworkManagerWrap":
                SimpleFramework_Manager_NetworkManagerWrap.Register(L);
                break;
            case "SimpleFramework_Manager_PanelManagerWrap":
                SimpleFramework_Manager_PanelManagerWrap.Register(L);
                break;
            case "SimpleFramework_Manager_ResourceManagerWrap":
                SimpleFramework_Manager_ResourceManagerWrap.Register(L);
                break;
            case "SimpleFramework_Manager_TimerManagerWrap":
                SimpleFramework_Manager_TimerManagerWrap.Register(L);
                break;
            case "SimpleFramework_UtilWrap":
                SimpleFramework_UtilWrap.Register(L);
                break;
            case "SkinnedMeshRendererWrap":
                SkinnedMeshRendererWrap.Register(L);
                break;
            case "SleepTimeoutWrap":
                SleepTimeoutWrap.Register(L);
                break;
            case "SpaceWrap":
                SpaceWrap.Register(L);
                break;
            case "SphereColliderWrap":
                SphereColliderWrap.Register(L);
                break;
            case "SpriteWrap":
                SpriteWrap.Register(L);
                break;
            // Lower-case label: "string" reaches it, whereas "String" falls through the switch
            // with no registration while still being recorded in wrapList under that
            // capitalisation.
            case "stringWrap":
                stringWrap.Register(L);
                break;
            case "SystemInfoWrap":
                SystemInfoWrap.Register(L);
                break;
            case "System_ObjectWrap":
                System_ObjectWrap.Register(L);
                break;
            case "TaiWanSDKWrap":
                TaiWanSDKWrap.Register(L);
                break;
            case "TextAnchorWrap":
                TextAnchorWrap.Register(L);
                break;
            case "TextureWrap":
                TextureWrap.Register(L);
                break;
            case "TimeWrap":
                TimeWrap.Register(L);
                break;
            case "TinyMapInfoWrap":
                TinyMapInfoWrap.Register(L);
                break;
            case "TinyMapPosUpdaterWrap":
                TinyMapPosUpdaterWrap.Register(L);
                break;
            case "TL_SceneLoadSystem_SceneLoadManagerWrap":
                TL_SceneLoadSystem_SceneLoadManagerWrap.Register(L);
                break;
            case "TMPro_TextMeshProUGUIWrap":
                TMPro_TextMeshProUGUIWrap.Register(L);
                break;
            case "TMPro_TMP_TextWrap":
                TMPro_TMP_TextWrap.Register(L);
                break;
            case "TMPro_VertexGradientWrap":
                TMPro_VertexGradientWrap.Register(L);
                break;
            case "TouchPhaseWrap":
                TouchPhaseWrap.Register(L);
                break;
            case "TrackedReferenceWrap":
                TrackedReferenceWrap.Register(L);
                break;
            case "TransformWrap":
                TransformWrap.Register(L);
                break;
            // As with every case, the pointer L forwarded here is whatever the caller passed; Bind
            // does not check it for zero before forwarding.
            case "TypeWrap":
                TypeWrap.Register(L);
                break;
            case "UCSDKToolWrap":
                UCSDKToolWrap.Register(L);
                break;
            case "UICardListWrap":
                UICardListWrap.Register(L);
                break;
            case "UIClickComWrap":
                UIClickComWrap.Register(L);
                break;
            case "UIDragComponentWrap":
                UIDragComponentWrap.Register(L);
                break;
            case "UIEnhancedScrollerCellViewExWrap":
                UIEnhancedScrollerCellViewExWrap.Register(L);
                break;
            case "UIFunctionOpenLimitWrap":
                UIFunctionOpenLimitWrap.Register(L);
                break;
            case "UIModelScriptWrap":
                UIModelScriptWrap.Register(L);
                break;
            case "UIResManagerWrap":
                UIResManagerWrap.Register(L);
                break;
            case "UIScrollRectExtendWrap":
                UIScrollRectExtendWrap.Register(L);
                break;
            case "UIScrollViewExtendWrap":
                UIScrollViewExtendWrap.Register(L);
                break;
            case "UISimpleDragWrap":
                UISimpleDragWrap.Register(L);
                break;
            case "UITextExtendWrap":
                UITextExtendWrap.Register(L);
                break;
            case "UITouchInAreaWrap":
                UITouchInAreaWrap.Register(L);
                break;
            case "UITouchRoundWrap":
                UITouchRoundWrap.Register(L);
                break;
            case "UIWidgetListExWrap":
                UIWidgetListExWrap.Register(L);
                break;
            case "UIWidgetListWrap":
                UIWidgetListWrap.Register(L);
                break;
            // The UnityEngine_AI group below is dispatched one name per call, so binding several
            // of these types takes one Bind call for each name, such as
            // "UnityEngine_AI_NavMeshAgent" and "UnityEngine_AI_NavMeshPath".
            case "UnityEngine_AI_NavMeshAgentWrap":
                UnityEngine_AI_NavMeshAgentWrap.Register(L);
                break;
            case "UnityEngine_AI_NavMeshHitWrap":
                UnityEngine_AI_NavMeshHitWrap.Register(L);
                break;
            case "UnityEngine_AI_NavMeshPathStatusWrap":
                UnityEngine_AI_NavMeshPathStatusWrap.Register(L);
                break;
            case "UnityEngine_AI_NavMeshPathWrap":
                UnityEngine_AI_NavMeshPathWrap.Register(L);
                break;
            case "UnityEngine_AI_NavMeshWrap":
                UnityEngine_AI_NavMeshWrap.Register(L);
                break;
            case "UnityEngine_AI_ObstacleAvoidanceTypeWrap":
                UnityEngine_AI_ObstacleAvoidanceTypeWrap.Register(L);
                break;
            case "UnityEngine_AI_OffMeshLinkDataWrap":
                UnityEngine_AI_OffMeshLinkDataWrap.Register(L);
                break;
            case "UnityEngine_EventSystems_UIBehaviourWrap":
                UnityEngine_EventSystems_UIBehaviourWrap.Register(L);
                break;
            case "UnityEngine_UI_Async_AsyncButtonWrap":
                UnityEngine_UI_Async_AsyncButtonWrap.Register(L);
                break;
            case "UnityEngine_UI_Async_AsyncImageWrap":
                UnityEngine_UI_Async_AsyncImageWrap.Register(L);
                break;
            case "UnityEngine_UI_Async_AsyncManagerWrap":
                UnityEngine_UI_Async_AsyncManagerWrap.Register(L);
                break;
            case "UnityEngine_UI_Async_AsyncToggleWrap":
                UnityEngine_UI_Async_AsyncToggleWrap.Register(L);
                break;
            case "UnityEngine_UI_BaseMeshEffectWrap":
                UnityEngine_UI_BaseMeshEffectWrap.Register(L);
                break;
            case "UnityEngine_UI_BulletScreen_BulletScreenDisplayerWrap":
                UnityEngine_UI_BulletScreen_BulletScreenDisplayerWrap.Register(L);
                break;
            // The argument for this case is "UnityEngine_UI_Button"; the related Selectable label
            // further down is reached only by its own name, "UnityEngine_UI_Selectable".
            case "UnityEngine_UI_ButtonWrap":
                UnityEngine_UI_ButtonWrap.Register(L);
                break;
            case "UnityEngine_UI_CanvasScalerWrap":
                UnityEngine_UI_CanvasScalerWrap.Register(L);
                break;
            case "UnityEngine_UI_ColorBlockWrap":
                UnityEngine_UI_ColorBlockWrap.Register(L);
                break;
            case "UnityEngine_UI_DropdownWrap":
                UnityEngine_UI_DropdownWrap.Register(L);
                break;
            case "UnityEngine_UI_GraphicRaycasterWrap":
                UnityEngine_UI_GraphicRaycasterWrap.Register(L);
                break;
            case "UnityEngine_UI_GraphicWrap":
                UnityEngine_UI_GraphicWrap.Register(L);
                break;
            case "UnityEngine_UI_ImageWrap":
                UnityEngine_UI_ImageWrap.Register(L);
                break;
            case "UnityEngine_UI_InputFieldWrap":
                UnityEngine_UI_InputFieldWrap.Register(L);
                break;
            case "UnityEngine_UI_LayoutElementWrap":
                UnityEngine_UI_LayoutElementWrap.Register(L);
                break;
            case "UnityEngine_UI_MaskableGraphicWrap":
                UnityEngine_UI_MaskableGraphicWrap.Register(L);
                break;
            case "UnityEngine_UI_OutlineWrap":
                UnityEngine_UI_OutlineWrap.Register(L);
                break;
            case "UnityEngine_UI_RawImageWrap":
                UnityEngine_UI_RawImageWrap.Register(L);
                break;
            case "UnityEngine_UI_ScrollRectWrap":
                UnityEngine_UI_ScrollRectWrap.Register(L);
                break;
            case "UnityEngine_UI_SelectableWrap":
                UnityEngine_UI_SelectableWrap.Register(L);
                break;
            case "UnityEngine_UI_ShadowWrap":
                UnityEngine_UI_ShadowWrap.Register(L);
                break;
            case "UnityEngine_UI_SliderWrap":
                UnityEngine_UI_SliderWrap.Register(L);
                break;
            case "UnityEngine_UI_TextWrap":
                UnityEngine_UI_TextWrap.Register(L);
                break;
            case "UnityEngine_UI_ToggleGroupWrap":
                UnityEngine_UI_ToggleGroupWrap.Register(L);
                break;
            case "UnityEngine_UI_ToggleWrap":
                UnityEngine_UI_ToggleWrap.Register(L);
                break;
            case "UnityEngine_UI_UIEffectNodeWrap":
                UnityEngine_UI_UIEffectNodeWrap.Register(L);
                break;
            case "UnityEngine_UI_UIParticleRendererWrap":
                UnityEngine_UI_UIParticleRendererWrap.Register(L);
                break;
            case "UpdatePlaneShadowPosYWrap":
                UpdatePlaneShadowPosYWrap.Register(L);
                break;
            case "UWAComWrap":
                UWAComWrap.Register(L);
                break;
            // This label sits outside the alphabetical run of its neighbours; case order does not
            // change which case runs, because labels in a C# switch must be distinct and a string
            // can match at most one of them.
            case "SoldaRenOperWrap":
                SoldaRenOperWrap.Register(L);
                break;
            case "YIMEngine_ErrorCodeWrap":
                YIMEngine_ErrorCodeWrap.Register(L);
                break;
            case "YMIMManagerWrap":
                YMIMManagerWrap.Register(L);
                break;
            // Last case; anything not matched by this point leaves the switch with no effect
            // beyond the wrapList entry added before it.
            case "YMVoiceManagerWrap":
                YMVoiceManagerWrap.Register(L);
                break;
        }
    }

    /// <summary>
    /// Names already passed to Bind, stored without the Wrap suffix and in the exact capitalisation
    /// given. It is public and mutable: removing a name or clearing the list lets the next Bind for
    /// that name reach the switch and run its Register again, and adding a name by hand makes Bind
    /// skip it.
    /// </summary>
    public static List<string> wrapList = new List<string>();
}
