// Stands in for UnityEngine's Renderer, MeshRenderer, SkinnedMeshRenderer and MeshFilter: materials, mesh and flags held plainly, nothing drawn.
namespace UnityEngine
{
    public enum SkinQuality { Auto = 0, Bone1 = 1, Bone2 = 2, Bone4 = 4 }

    public class Renderer : Component
    {
        Material[] m_Materials = new Material[0];

        public bool enabled { get; set; } = true;
        public bool forceRenderingOff { get; set; }
        public uint renderingLayerMask { get; set; } = 1;
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; } = Rendering.ShadowCastingMode.On;
        public Rendering.ReflectionProbeUsage reflectionProbeUsage { get; set; } = Rendering.ReflectionProbeUsage.BlendProbes;
        public Bounds bounds { get; set; }
        // The scene lightmap slot it uses; -1 for none.
        public int lightmapIndex { get; set; } = -1;

        public Material[] sharedMaterials { get => (Material[])m_Materials.Clone(); set => m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        public Material sharedMaterial { get => m_Materials.Length > 0 ? m_Materials[0] : null; set => sharedMaterials = new[] { value }; }

        // The first access replaces the shared materials with copies owned by this renderer.
        public Material[] materials
        {
            get
            {
                // Copies keep the source name, while Unity appends " (Instance)" to the names of
                // the copies it makes.
                for (int i = 0; i < m_Materials.Length; i++)
                    if (m_Materials[i] != null && !m_Materials[i].m_IsInstance) m_Materials[i] = new Material(m_Materials[i]) { m_IsInstance = true };
                return sharedMaterials;
            }
            set => sharedMaterials = value;
        }
        public Material material { get => m_Materials.Length > 0 ? materials[0] : null; set => sharedMaterial = value; }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public SkinQuality quality { get; set; }
        Transform[] m_Bones = new Transform[0];
        public Transform[] bones { get => (Transform[])m_Bones.Clone(); set => m_Bones = value == null ? new Transform[0] : (Transform[])value.Clone(); }
    }

    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }
}
