// Stands in for UnityEngine.UIVertex: one vertex of UI geometry.
namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
        public Vector4 uv0;
    }
}
