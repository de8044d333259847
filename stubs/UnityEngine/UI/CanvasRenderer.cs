// Stands in for UnityEngine.CanvasRenderer: holds the mesh, materials, texture, clipping and cull state it is given; draws nothing.
using System;

namespace UnityEngine
{
    public sealed class CanvasRenderer : Component
    {
        Mesh m_Mesh;
        Texture m_Texture;
        Material[] m_Materials = new Material[0];
        Material[] m_PopMaterials = new Material[0];
        Rect m_ClipRect;
        bool m_RectClipping;

        public void SetMesh(Mesh mesh) => m_Mesh = mesh;
        public void SetTexture(Texture texture) => m_Texture = texture;

        public int materialCount { get => m_Materials.Length; set => Array.Resize(ref m_Materials, value); }
        public void SetMaterial(Material material, int index) => m_Materials[index] = material;

        public int popMaterialCount { get => m_PopMaterials.Length; set => Array.Resize(ref m_PopMaterials, value); }
        public void SetPopMaterial(Material material, int index) => m_PopMaterials[index] = material;
        public bool hasPopInstruction { get; set; }

        public bool cull { get; set; }

        public void EnableRectClipping(Rect rect) { m_ClipRect = rect; m_RectClipping = true; }
        public void DisableRectClipping() => m_RectClipping = false;
    }
}
