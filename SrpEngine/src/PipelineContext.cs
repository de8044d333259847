using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace SrpEngine
{
    /// <summary>
    /// Per-camera render state handed to every feature and step; the camera fields are filled
    /// before any command buffer runs.
    /// </summary>
    public class PipelineContext
    {
        private static readonly Dictionary<Shader, Material> sharedMaterials = new Dictionary<Shader, Material>();

        public ScriptableRenderContext context;
        public Camera camera;
        public bool isMainCamera;
        public bool isEditModeCamera;
        public CameraTag cameraTag;
        public AttributeFlag camerasAttributeFlag;
        public PipelineResources resources;
        public SrpFeaturesSettings featuresSetting;
        public SrpFeaturesSettings srpFeaturesSettings;

        /// <summary>
        /// One material per shader, made on first request and shared by all cameras.
        /// </summary>
        public Material TryGetSharedMaterial(Shader shader)
        {
            if (null == shader)
            {
                return null;
            }
            if (!sharedMaterials.TryGetValue(shader, out var material) || null == material)
            {
                material = new Material(shader);
                sharedMaterials[shader] = material;
            }
            return material;
        }
    }

    [Serializable]
    public class PipelineResources
    {
        public FeatureMaterials featureMaterials = new FeatureMaterials();
        public BuiltinShaders builtinShaders = new BuiltinShaders();
    }

    [Serializable]
    public class FeatureMaterials
    {
        public Material blur;
    }

    [Serializable]
    public class BuiltinShaders
    {
        public Shader blit;
    }

    /// <summary>
    /// Which features the quality settings allow: all but those listed, by name or else by type
    /// name.
    /// </summary>
    [Serializable]
    public class SrpFeaturesSettings
    {
        public List<string> disabledFeatures = new List<string>();

        public bool IsQualityEnable(string featureName)
        {
            return !disabledFeatures.Contains(featureName);
        }

        public bool IsQualityEnable(string featureName, Type featureType)
        {
            return IsQualityEnable(string.IsNullOrEmpty(featureName) ? featureType.Name : featureName);
        }
    }
}
