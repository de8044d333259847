/*
 * Looks up the terrain material's texture-array and splat-info property ids once, when the class
 * initializes, so material calls can pass integer ids instead of names.
 */
using UnityEngine;

namespace SrpEngine.Terrain
{
    /// <summary>
    /// Shader property ids of the terrain material.
    /// </summary>
    public static class TerrainShaderID
    {
        public static readonly int SplatTexture2DArray = Shader.PropertyToID("_SplatTexture2DArray");
        public static readonly int NormalMap2DArray = Shader.PropertyToID("_NormalMap2DArray");
        public static readonly int MaskMap2DArray = Shader.PropertyToID("_MaskMap2DArray");
        public static readonly int TerrainSplatInfoArray = Shader.PropertyToID("_TerrainSplatInfoArray");
    }
}
