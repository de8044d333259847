using UnityEngine;

namespace SrpEngine
{
    /// <summary>
    /// In the editor running from bundles, rebinds materials to the editor's shaders of the same
    /// name; a player keeps the bundle's shaders.
    /// </summary>
    public static class RenderPipelineUtil
    {
        public static void TryUseEditorShaderInEditorAbMode(Material material)
        {
            if (!Application.isEditor || !SystemInfos.GetIsAssetBundle() || material == null || material.shader == null)
            {
                return;
            }

            var shader = Shader.Find(material.shader.name);
            if (shader != null)
            {
                material.shader = shader;
            }
        }

        public static void TryUseEditorShaderInEditorAbMode(GameObject gameObject)
        {
            if (!Application.isEditor || !SystemInfos.GetIsAssetBundle() || gameObject == null)
            {
                return;
            }

            foreach (var renderer in gameObject.GetComponentsInChildren<Renderer>(true))
            {
                foreach (var material in renderer.sharedMaterials)
                {
                    TryUseEditorShaderInEditorAbMode(material);
                }
            }
        }
    }
}
