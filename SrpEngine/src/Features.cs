/*
 * Keeps the global registry of render features and dispatches them. Each FeatureItem records a
 * feature with its pass event, camera match rules, quality lookup and optional trigger. The
 * pipeline calls Execute with a PassEvent to run matching features at that point of a camera's
 * render, Execute with a ProcessStep for per-step hooks, and GetAttributeFlag to combine the flags
 * of active features. While either Execute loop runs, isFeaturesExecuing routes AddFeature and
 * RemoveFeature into wait lists, which TryHandleWaitLinkList applies at MonitorRenderEnd, so
 * linkList never changes under a running foreach.
 */
using System.Collections.Generic;
using Unity.Mathematics;
using UnityEngine;

namespace SrpEngine
{
    public struct FeatureItem
    {
        public Camera camera;
        public bool isMainCamera;
        public bool isExecuteInEditMode;
        public PassEvent passEvent;
        public IFeature feature;
        public System.Type featureType;
        public string featureName;
        public CameraTagFlag cameraTagFlag;

        /// <summary>
        /// x records that the trigger has been evaluated for this value, and y holds that result.
        /// </summary>
        public bool2 isTrigger;
        public IFeatureTrigger featureTrigger;

        public string profillingName;

        public bool ignoreQualityCheck;

        /// <summary>
        /// With no trigger set, the item always counts as triggered; otherwise OnCheckTrigger runs
        /// on the first call, and later calls on the same value return the stored result until
        /// Clear resets x.
        /// </summary>
        public bool IsTrigger(PipelineContext pipelineContext)
        {
            if (null == featureTrigger)
            {
                return true;
            }
            if (isTrigger.x)
            {
                return isTrigger.y;
            }
            else
            {
                isTrigger.x = true;
                isTrigger.y = featureTrigger.OnCheckTrigger(pipelineContext);
                return isTrigger.y;
            }
        }

        public void Clear()
        {
            isTrigger.x = false;
        }
    }

    public class Features : IExecute
    {
        /// <summary>
        /// Created and initialized lazily by Instance; the public constructor does not initialize,
        /// so a separately constructed object needs Initialize before its lists exist.
        /// </summary>
        private static Features impl;

        private ISkybox overrideSkybox;
        private List<FeatureItem> linkList;

        /// <summary>
        /// Hold additions and removals requested while a dispatch loop is iterating linkList.
        /// </summary>
        private List<FeatureItem> waitAddLinkList;
        private List<IFeature> waitDelLinkList;

        private bool isFeaturesExecuing;
        private bool isInitialized;

        //临时使用
        private List<FeatureItem> tempFeatureItems = new List<FeatureItem>();

        #region  单例进入初始化

        public static Features Instance
        {
            get
            {
                if (null == impl)
                {
                    impl = new Features();
                    impl.Initialize();
                }
                return impl;
            }
        }

        public Features()
        {

        }

        #endregion

        /// <summary>
        /// A second call does nothing; after Dispose, calling it again replaces all lists with new
        /// empty ones, which drops every registered and pending feature.
        /// </summary>
        public void Initialize()
        {
            if (isInitialized == true)
            {
                return;
            }

            isInitialized = true;

            linkList = new List<FeatureItem>();
            waitAddLinkList = new List<FeatureItem>();
            waitDelLinkList = new List<IFeature>();
            isFeaturesExecuing = false;
        }

        /// <summary>
        /// Only clears the initialized flag; the lists and their features stay until Initialize
        /// runs again.
        /// </summary>
        public void Dispose()
        {
            if (isInitialized == false)
            {
                return;
            }

            isInitialized = false;
        }

        public void SetOverrideSkybox(ISkybox overrideSkybox)
        {
            this.overrideSkybox = overrideSkybox;
        }

        public ISkybox GetOVerrideSkybox()
        {
            return overrideSkybox;
        }

        /// <summary>
        /// 不同的AddFeature接口有不同的用处，注意区分，使用带CameraTagFlag参数的AddFeature只能匹配有特殊标记的摄像机
        /// 如果要匹配所有的摄像机，使用不带CameraTagFlag参数的AddFeature,如果使用不带CameraTagFlag 的AddFeature，camera如果为空对象，则是匹配所有的camera
        /// 
        /// 目前 SrpMain.RenderCameras 这个api中的 cameraTag在某些情况下不能确定时，可以选择不填（类型不会匹配)
        /// 将 cameraTagFlag 默认为 None, 只有cameraTagFlag 被设置时候才会根据 指定的cameraTag来匹配
        /// cameraTagFlag 默认None 会匹配所有的摄像机
        /// </summary>
        public void AddFeature(IFeature feature, CameraTagFlag cameraTagFlag, PassEvent passEvent, bool isExecuteInEditMode = false, IFeatureTrigger featureTrigger = null, bool ignoreQualityCheck = false)
        {
            // The CameraTagFlag overloads leave camera null, so the item is matched by its tag
            // bits or the edit-mode rule rather than by a camera reference.
            InternalAddFeature(string.Empty, feature, null, cameraTagFlag, passEvent, isExecuteInEditMode, featureTrigger, ignoreQualityCheck);
        }

        public void AddFeature(IFeature feature, CameraTagFlag cameraTagFlag, PassEvent passEvent, string featureName, bool isExecuteInEditMode = false, IFeatureTrigger featureTrigger = null)
        {
            InternalAddFeature(featureName, feature, null, cameraTagFlag, passEvent, isExecuteInEditMode, featureTrigger, false);
        }

        public void AddFeature(IFeature feature, Camera camera, PassEvent passEvent, bool isExecuteInEditMode = false, IFeatureTrigger featureTrigger = null)
        {
            if (null == camera)
            {
                Debug.LogErrorFormat("[Features] camera 不存在，考虑改用带CameraTagFlag 参数的AddFeature接口");
                return;
            }

            InternalAddFeature(string.Empty, feature, camera, CameraTagFlag.None, passEvent, isExecuteInEditMode, featureTrigger, false);
        }

        public void AddFeature(IFeature feature, Camera camera, PassEvent passEvent, string featureName, bool isExecuteInEditMode = false, IFeatureTrigger featureTrigger = null)
        {
            if (null == camera)
            {
                Debug.LogErrorFormat("[Features] camera 不存在，考虑改用带CameraTagFlag 参数的AddFeature接口");
                return;
            }

            InternalAddFeature(featureName, feature, camera, CameraTagFlag.None, passEvent, isExecuteInEditMode, featureTrigger, false);
        }

        /// <summary>
        /// ignoreQualityCheck 主要是给显示效果Feature 添加触发器的时候使用
        /// </summary>
        private void InternalAddFeature(string featureName, IFeature feature, Camera camera, CameraTagFlag cameraTagFlag, PassEvent passEvent, bool isExecuteInEditMode, IFeatureTrigger featureTrigger, bool ignoreQualityCheck = false)
        {
            if (null == feature)
            {
                Debug.LogErrorFormat("[Features] AddFeature，feauter is null");
                return;
            }

            // One feature object may be registered under different pass events, but a second
            // registration for the same event, live or pending, is refused with an error.
            foreach (var item in linkList)
            {
                if (item.feature == feature && item.passEvent == passEvent)
                {
                    Debug.LogErrorFormat("[Features] AddFeature，不允许重复添加Feature到同个pass中");
                    return;
                }
            }

            foreach (var item in waitAddLinkList)
            {
                if (item.feature == feature && item.passEvent == passEvent)
                {
                    Debug.LogErrorFormat("[Features] AddFeature，不允许重复添加Feature到同个pass中");
                    return;
                }
            }

            var tempFeature = new FeatureItem();
            tempFeature.feature = feature;
            tempFeature.camera = camera;
            tempFeature.passEvent = passEvent;
            // isMainCamera is fixed here from Cameras.mainCamera, so a later change of the main
            // camera does not update existing items.
            tempFeature.isMainCamera = camera == Cameras.mainCamera;
            tempFeature.isExecuteInEditMode = isExecuteInEditMode;
            tempFeature.featureType = feature.GetType();
            tempFeature.featureName = featureName;
            tempFeature.cameraTagFlag = cameraTagFlag;
            tempFeature.featureTrigger = featureTrigger;
            // The profiling name is the runtime type name, such as Blur, not the optional
            // featureName.
            tempFeature.profillingName = tempFeature.featureType.Name;
            tempFeature.ignoreQualityCheck = ignoreQualityCheck;

            // During a dispatch loop the item is deferred and first runs after
            // TryHandleWaitLinkList moves it into linkList at MonitorRenderEnd.
            if (true == isFeaturesExecuing)
            {
                waitAddLinkList.Add(tempFeature);
            }
            else
            {
                linkList.Add(tempFeature);
            }
        }

        /// <summary>
        /// Removes every entry for this feature object across all pass events. While dispatching,
        /// it drops matching pending additions at once and queues the removal; otherwise it removes
        /// from linkList directly, iterating backwards so removals do not skip entries.
        /// </summary>
        public void RemoveFeature(IFeature feature)
        {
            if (true == isFeaturesExecuing)
            {
                for (int i = waitAddLinkList.Count - 1; i >= 0; i--)
                {
                    if (waitAddLinkList[i].feature == feature)
                    {
                        waitAddLinkList.Remove(waitAddLinkList[i]);
                    }
                }

                waitDelLinkList.Add(feature);
            }
            else
            {
                for (int i = linkList.Count - 1; i >= 0; i--)
                {
                    if (linkList[i].feature == feature)
                    {
                        linkList.Remove(linkList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only outside a dispatch loop. Pending additions go in first, then each queued
        /// removal calls RemoveFeature, which now takes the direct path because the flag is false,
        /// so a feature removed and re-added during one loop ends up removed.
        /// </summary>
        private void TryHandleWaitLinkList()
        {
            if (true == isFeaturesExecuing)
            {
                return;
            }

            if (waitAddLinkList.Count > 0)
            {
                foreach (var feature in waitAddLinkList)
                {
                    linkList.Add(feature);
                }
                waitAddLinkList.Clear();
            }

            if (waitDelLinkList.Count > 0)
            {
                for (int i = waitDelLinkList.Count - 1; i >= 0; i--)
                {
                    RemoveFeature(waitDelLinkList[i]);
                }

                waitDelLinkList.Clear();
            }
        }

        /// <summary>
        /// Matches when any rule holds: the camera references are equal, both are main cameras,
        /// edit mode is allowed and the camera is an edit-mode camera, or the tag flags contain the
        /// camera's tag bit. Example: cameraTag value 2 tests bit 1 &lt;&lt; 2 = 4, so a flag of 5
        /// matches, 3 does not, and a flag of 0 never matches by tag.
        /// </summary>
        private bool IsVisitCamera(FeatureItem featureItem, PipelineContext pipelineContext)
        {
            bool isMatchCamera = false;

            if (featureItem.camera == pipelineContext.camera)
            {
                isMatchCamera = true;
            }
            else if (featureItem.isMainCamera && pipelineContext.isMainCamera)
            {
                isMatchCamera = true;
            }
            else if (featureItem.isExecuteInEditMode && pipelineContext.isEditModeCamera)
            {
                isMatchCamera = true;
            }
            else if ((int)featureItem.cameraTagFlag != 0 && ((int)featureItem.cameraTagFlag & (1 << (int)pipelineContext.cameraTag)) != 0)
            {
                isMatchCamera = true;
            }
            return isMatchCamera;
        }

        /// <summary>
        /// A named feature is looked up in featuresSetting; an unnamed one is looked up by type in
        /// srpFeaturesSettings and counts as disabled when that is null.
        /// </summary>
        private bool IsQualityOpen(FeatureItem featureItem, PipelineContext pipelineContext)
        {
            if (featureItem.ignoreQualityCheck)
            {
                return true;
            }

            /// 优先使用featurename设置 
            if (!string.IsNullOrEmpty(featureItem.featureName))
            {
                return pipelineContext.featuresSetting.IsQualityEnable(featureItem.featureName);
            }
            else
            {
                if (pipelineContext.srpFeaturesSettings == null)
                {
                    return false;
                }

                return pipelineContext.srpFeaturesSettings.IsQualityEnable(featureItem.featureName, featureItem.featureType);
            }


        }

        /// <summary>
        /// Camera and quality are checked before IsTrigger, so OnCheckTrigger is only called for
        /// items that already match both.
        /// </summary>
        private bool IsExecuteInPass(PipelineContext pipelineContext, FeatureItem item)
        {
            /// 这些pipelineContext的属性是在Pipeline初始化摄像机的时候填充的，此时可以不依赖CommamdBuffer
            if (!IsVisitCamera(item, pipelineContext))
            {
                return false;
            }

            if (!IsQualityOpen(item, pipelineContext))
            {
                return false;
            }

            if (!item.IsTrigger(pipelineContext))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs, in registration order, each item registered for this pass event that passes
        /// IsExecuteInPass.
        /// </summary>
        public void Execute(PassEvent passEvent, PipelineContext pipelineContext)
        {
            isFeaturesExecuing = true;

            foreach (var item in linkList)
            {
                if ((item.passEvent != passEvent) || (!IsExecuteInPass(pipelineContext, item)))
                {
                    continue;
                }

                // For SingleInPassEvent features, tempFeatureItems records the types already run
                // in this call, so the first matching item of a type runs and later ones are
                // skipped; for example, two Blurs without override targets at one event run only
                // the earlier. Items not marked single are neither recorded nor checked.
                var isExecute = true;

                /// 如果Feature的attirbute flag 标记为单一类型，确保这一类型在每pass中只执行一次
                if (((item.feature).GetAttributeFlag(pipelineContext) & AttributeFlag.SingleInPassEvent) != 0)
                {
                    foreach (var feature in tempFeatureItems)
                    {
                        if (feature.featureType == item.featureType)
                        {
                            isExecute = false;
                        }
                    }

                    if (isExecute)
                    {
                        tempFeatureItems.Add(item);
                    }
                }

                if (isExecute)
                {
                    item.feature.Execute(passEvent, pipelineContext);
                }
            }
            // Cleared so the single-per-event bookkeeping starts fresh for the next event.
            tempFeatureItems.Clear();
            isFeaturesExecuing = false;
        }

        /// <summary>
        /// Every item must pass the quality check, but camera and trigger checks apply only at
        /// CameraRenderBegin, CamerRender and CamerRenderEnd, so other steps such as
        /// MonitorRenderEnd reach every quality-enabled feature regardless of camera. Each
        /// registered feature must also implement IExecute, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public void Execute(ProcessStep processStep, PipelineContext pipelineContext)
        {
            isFeaturesExecuing = true;
            foreach (var item in linkList)
            {
                bool isExecute = IsQualityOpen(item, pipelineContext);
                if(isExecute == true)
                {
                    if (ProcessStep.CameraRenderBegin == processStep
                        || ProcessStep.CamerRender == processStep
                        || ProcessStep.CamerRenderEnd == processStep)
                    {
                        /// CameraRenderBegin / CamerRender / CamerRenderEnd阶段 还带上了 camera检测以及 IsTrigger检测
                        if (isExecute && !IsVisitCamera(item, pipelineContext))
                        {
                            isExecute = false;
                        }

                        if (isExecute && !item.IsTrigger(pipelineContext))
                        {
                            isExecute = false;
                        }
                    }
                }

                if (isExecute)
                {
                    ((IExecute)item.feature).Execute(processStep, pipelineContext);
                }
            }
            isFeaturesExecuing = false;

            /// clear current frame state
            /// 在这个阶段可能有新的Feature需要加入
            if (ProcessStep.MonitorRenderEnd == processStep)
            {
                foreach (var item in linkList)
                {
                    item.Clear();
                }
                // Must come after isFeaturesExecuing is reset above, or TryHandleWaitLinkList
                // returns without applying anything.
                TryHandleWaitLinkList();
            }
        }

        /// <summary>
        /// Combines the flags of all items that pass IsExecuteInPass for the current camera, across
        /// every pass event rather than a single one.
        /// </summary>
        public AttributeFlag GetAttributeFlag(PipelineContext pipelineContext)
        {
            AttributeFlag attributeFlag = AttributeFlag.None;

            foreach (var item in linkList)
            {
                if (IsExecuteInPass(pipelineContext, item))
                {
                    attributeFlag |= item.feature.GetAttributeFlag(pipelineContext);
                }
            }
            return attributeFlag;
        }
    }
}
