// Stand-in for the render pipeline that renders each camera: no drawing; it runs the features for each step and pass.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Rendering;

namespace SrpEngine
{
    /// <summary>
    /// The pipeline asset the graphics settings name; it installs itself when this assembly loads.
    /// </summary>
    public class SrpPipelineAsset : RenderPipelineAsset
    {
        /// <summary>
        /// Both objects are handed by reference to every PipelineContext, so a change here reaches
        /// every camera's features.
        /// </summary>
        public PipelineResources resources = new PipelineResources();
        public SrpFeaturesSettings featuresSettings = new SrpFeaturesSettings();

#pragma warning disable CA2255
        [ModuleInitializer]
#pragma warning restore CA2255
        internal static void Install()
        {
            // An asset already named in the graphics settings is kept; only an empty slot gets a
            // new one.
            if (null == GraphicsSettings.renderPipelineAsset)
            {
                GraphicsSettings.renderPipelineAsset = CreateInstance<SrpPipelineAsset>();
            }
        }

        protected override RenderPipeline CreatePipeline()
        {
            // Missing resources are looked up by shader name each time a pipeline is created;
            // assigned ones are left as they are.
            if (null == resources.builtinShaders.blit)
            {
                resources.builtinShaders.blit = Shader.Find("Hidden/SrpEngine/Blit");
            }
            if (null == resources.featureMaterials.blur)
            {
                resources.featureMaterials.blur = new Material(Shader.Find("Hidden/SrpEngine/Blur"));
            }
            return new SrpMain(this);
        }
    }

    /// <summary>
    /// Renders each camera: the process steps and pass events run Features and EarlyDrawPass in
    /// order, then MonitorRenderEnd closes the frame.
    /// </summary>
    public class SrpMain : RenderPipeline
    {
        private readonly SrpPipelineAsset asset;
        /// <summary>
        /// One EarlyDrawPass is shared by every camera this pipeline renders.
        /// </summary>
        private readonly EarlyDrawPass earlyDrawPass = new EarlyDrawPass();

        public SrpMain(SrpPipelineAsset asset)
        {
            this.asset = asset;
        }

        protected override void Render(ScriptableRenderContext context, List<Camera> cameras)
        {
            // Cleared first so that a frame without a MainCamera-tagged camera leaves mainCamera
            // null instead of last frame's camera; position and FOV then keep their old values.
            Cameras.mainCamera = null;
            foreach (var camera in cameras)
            {
                if (camera.CompareTag("MainCamera"))
                {
                    Cameras.mainCamera = camera;
                    Cameras.mainCameraPosition = camera.transform.position;
                    Cameras.mainCameraFOV = camera.fieldOfView;
                    // The first tagged camera in the list wins; later tagged cameras still render,
                    // but isMainCamera is false for them.
                    break;
                }
            }

            foreach (var camera in cameras)
            {
                RenderCameras(context, camera, GetCameraTag(camera));
            }

            // The frame-end step gets a context with a null camera and CameraTag.None, so features
            // handling MonitorRenderEnd find no camera fields filled.
            Features.Instance.Execute(ProcessStep.MonitorRenderEnd, CreateContext(context, null, CameraTag.None));
            // Submit comes after every camera and the frame-end step, so all work queued this
            // frame is sent together.
            context.Submit();
        }

        /// <summary>
        /// Cameras tagged MainCamera or UICamera get that tag; others match no tag flag.
        /// </summary>
        private static CameraTag GetCameraTag(Camera camera)
        {
            if (camera.CompareTag("MainCamera"))
            {
                return CameraTag.MainCamera;
            }
            return camera.CompareTag("UICamera") ? CameraTag.UI : CameraTag.None;
        }

        private PipelineContext CreateContext(ScriptableRenderContext context, Camera camera, CameraTag cameraTag)
        {
            var pipelineContext = new PipelineContext();
            pipelineContext.context = context;
            pipelineContext.camera = camera;
            // Compares with the camera chosen in Render, so at most one camera per frame counts as
            // main; a null camera gives false.
            pipelineContext.isMainCamera = null != camera && camera == Cameras.mainCamera;
            pipelineContext.cameraTag = cameraTag;
            pipelineContext.resources = asset.resources;
            pipelineContext.featuresSetting = asset.featuresSettings;
            // Both settings fields hold the same object.
            pipelineContext.srpFeaturesSettings = asset.featuresSettings;
            return pipelineContext;
        }

        private void RenderCameras(ScriptableRenderContext context, Camera camera, CameraTag cameraTag)
        {
            // Written per camera, so during a camera's steps these hold its size; after the loop
            // they keep the last camera's size.
            Cameras.cameraWidth = camera.pixelWidth;
            Cameras.camerHeight = camera.pixelHeight;

            var pipelineContext = CreateContext(context, camera, cameraTag);
            // Computed before any step runs, so every step of this camera can read the flags
            // Features reports for it.
            pipelineContext.camerasAttributeFlag = Features.Instance.GetAttributeFlag(pipelineContext);

            Features.Instance.Execute(ProcessStep.CameraRenderBegin, pipelineContext);
            // The early draw pass runs its CamerRender step before the features' CamerRender step.
            earlyDrawPass.Execute(ProcessStep.CamerRender, pipelineContext);
            Features.Instance.Execute(ProcessStep.CamerRender, pipelineContext);
            Features.Instance.Execute(PassEvent.AfterRenderingOpaques, pipelineContext);
            // Draw's result is not checked; with no override, or an override that draws nothing,
            // no skybox is drawn.
            var skybox = Features.Instance.GetOVerrideSkybox();
            if (null != skybox)
            {
                skybox.Draw(pipelineContext);
            }
            Features.Instance.Execute(PassEvent.BeforeRenderingTransparents, pipelineContext);
            // Runs after the transparent pass event and before the features' end step.
            earlyDrawPass.OnCameraRenderExecuteComplete(pipelineContext);
            Features.Instance.Execute(ProcessStep.CamerRenderEnd, pipelineContext);
        }
    }
}
