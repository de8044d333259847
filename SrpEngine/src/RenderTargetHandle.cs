using UnityEngine;
using UnityEngine.Rendering;

namespace SrpEngine
{
    /// <summary>
    /// Names a temporary render texture by its shader property id.
    /// </summary>
    public struct RenderTargetHandle
    {
        public int id;

        public void Init(string shaderPropertyName)
        {
            id = Shader.PropertyToID(shaderPropertyName);
        }

        public RenderTargetIdentifier Identifier()
        {
            return id;
        }
    }
}
