/*
 * Lets a scene component drive height-and-depth fog. Its inspector values are written as global
 * shader properties, and the ENABLE_HEIGHT_FOG keyword is switched on when a matched camera begins
 * rendering and off when it ends. OnEnable registers it with Features, OnDisable unregisters it,
 * and isDirt limits uploads to after a change.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering;

namespace SrpEngine
{
    [ExecuteInEditMode]
    public class SrpMatHeightFog : MonoBehaviour, IFeature, IExecute
    {
        public Color heightColor;
        /// <summary>
        /// The property IDs are static and shared by all instances; OnEnable fills them before
        /// registering, so they are ready before Features can call Execute.
        /// </summary>
        private static int _heightColorId;
        public float fogDensity = 1;
        private static int _fogDensityId;
        public float fogRate = 0.5f;
        private static int _fogRateId;
        public float heightStart = 212.5f;
        private static int _heightStartId;
        public float heightEnd = 360.9f;
        private static int _heightEndId;
        [Range(0f, 2f)] public float heightRate = 1.8f;
        private static int _heightRateId;
        public float depthStart = 50;
        private static int _depthStartId;
        public float depthEnd = 473.13f;
        private static int _depthEndId;
        [Range(0f, 2f)] public float depthRate = 2.36f;
        private static int _depthRateId;
        /// <summary>
        /// Set by OnEnable, OnValidate and SetDirt, and cleared after an upload; code that changes
        /// the public fields at runtime must call SetDirt, or shaders keep the old values.
        /// </summary>
        private bool isDirt = true;
        private void OnEnable()
        {
            _heightColorId = Shader.PropertyToID("_FogHightColor");
            _heightColorId = Shader.PropertyToID("_FogHightColor");
            _fogDensityId = Shader.PropertyToID("_FogDensity");
            _fogRateId = Shader.PropertyToID("_FogRate");
            _heightStartId = Shader.PropertyToID("_FogHightStart");
            _heightEndId = Shader.PropertyToID("_FogHightEnd");
            _heightRateId = Shader.PropertyToID("_FogHightRate");
            _depthStartId = Shader.PropertyToID("_FogDepthStart");
            _depthEndId = Shader.PropertyToID("_FogDepthEnd");
            _depthRateId = Shader.PropertyToID("_FogDepthRate");

            isDirt = true;

            // The fourth argument admits edit-mode cameras; with no featureName, quality is looked
            // up by type in srpFeaturesSettings, and the fog stays off when that setting is null.
            Features.Instance.AddFeature(this, CameraTagFlag.MainCamera, PassEvent.AfterRenderingOpaques,true);
        }

        private void OnDisable()
        {
            // Switches the keyword off directly on the global state, so this does not depend on a
            // later CamerRenderEnd step.
            Shader.DisableKeyword("ENABLE_HEIGHT_FOG");
            Features.Instance.RemoveFeature(this);
        }

        private void OnValidate()
        {
            isDirt = true;
        }

        public void SetDirt()
        {
            isDirt = true;
        }

        /// <summary>
        /// Global shader values persist across frames, so one upload after a change is enough.
        /// </summary>
        private void SetProperties(PipelineContext pipelineContext)
        {
            CommandBuffer cmd = CommandBufferPool.Get("SetHeightfog");

            cmd.SetGlobalColor(_heightColorId, heightColor);
            cmd.SetGlobalFloat(_fogDensityId, fogDensity);
            cmd.SetGlobalFloat(_fogRateId, fogRate);
            cmd.SetGlobalFloat(_heightStartId, heightStart);
            cmd.SetGlobalFloat(_heightEndId, heightEnd);
            cmd.SetGlobalFloat(_heightRateId, heightRate);
            cmd.SetGlobalFloat(_depthStartId, depthStart);
            cmd.SetGlobalFloat(_depthEndId, depthEnd);
            cmd.SetGlobalFloat(_depthRateId, depthRate);

            pipelineContext.context.ExecuteCommandBuffer(cmd);
            CommandBufferPool.Release(cmd);
        }

        public void Execute(PassEvent passEvent, PipelineContext pipelineContext) { }

        public AttributeFlag GetAttributeFlag(PipelineContext pipelineContext)
        {
            return AttributeFlag.SingleInPassEvent;
        }

        /// <summary>
        /// Features calls this at CameraRenderBegin and CamerRenderEnd only for cameras that pass
        /// its camera, quality and trigger checks, so the keyword is on only while such a camera
        /// renders; dirty values are uploaded at either step.
        /// </summary>
        public void Execute(ProcessStep processStep, PipelineContext pipelineContext)
        {
            if (ProcessStep.CameraRenderBegin == processStep)
            {
                UpdateProperties(pipelineContext);
                CommandBuffer cmdOpen = CommandBufferPool.Get("SetHeightfog");
                CoreUtils.SetKeyword(cmdOpen, "ENABLE_HEIGHT_FOG", true);
                pipelineContext.context.ExecuteCommandBuffer(cmdOpen);
                CommandBufferPool.Release(cmdOpen);
            }
            else if (ProcessStep.CamerRenderEnd == processStep)
            {
                UpdateProperties(pipelineContext);
                CommandBuffer cmdOff = CommandBufferPool.Get("SetHeightfog");
                CoreUtils.SetKeyword(cmdOff, "ENABLE_HEIGHT_FOG", false);
                pipelineContext.context.ExecuteCommandBuffer(cmdOff);
                CommandBufferPool.Release(cmdOff);
            }
        }

        private void UpdateProperties(PipelineContext pipelineContext)
        {
            if (isDirt)
            {
                SetProperties(pipelineContext);
                isDirt = false;
            }
        }
    }
}
