// Stands in for UnityEngine.Shader (property ids, global keywords, lookup by name) and Material (property store), and Mesh.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        static readonly Dictionary<string, int> s_PropertyIds = new Dictionary<string, int>();
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
        static readonly HashSet<string> s_GlobalKeywords = new HashSet<string>();

        Shader() { }

        public static int PropertyToID(string name)
        {
            if (!s_PropertyIds.TryGetValue(name, out var id)) s_PropertyIds[name] = id = s_PropertyIds.Count + 1;
            return id;
        }

        // Every shader name is known to the stand-in; the same name gives the same shader.
        public static Shader Find(string name)
        {
            if (!s_Shaders.TryGetValue(name, out var shader) || !shader) s_Shaders[name] = shader = new Shader { name = name };
            return shader;
        }

        public static void EnableKeyword(string keyword) => s_GlobalKeywords.Add(keyword);
        public static void DisableKeyword(string keyword) => s_GlobalKeywords.Remove(keyword);
    }

    public class Material : Object
    {
        static readonly int s_MainTex = Shader.PropertyToID("_MainTex");
        readonly Dictionary<int, object> m_Properties = new Dictionary<int, object>();
        internal bool m_IsInstance;

        public Material(Shader shader) { this.shader = shader; name = shader ? shader.name : ""; }
        public Material(Material source)
        {
            shader = source.shader; name = source.name; renderQueue = source.renderQueue;
            foreach (var kv in source.m_Properties) m_Properties[kv.Key] = kv.Value;
            m_Keywords.UnionWith(source.m_Keywords);
        }

        public Shader shader { get; set; }
        readonly HashSet<string> m_Keywords = new HashSet<string>();
        public void EnableKeyword(string keyword) => m_Keywords.Add(keyword);
        public void DisableKeyword(string keyword) => m_Keywords.Remove(keyword);
        public bool IsKeywordEnabled(string keyword) => m_Keywords.Contains(keyword);
        public string[] shaderKeywords { get => new List<string>(m_Keywords).ToArray(); set { m_Keywords.Clear(); m_Keywords.UnionWith(value); } }
        /// <summary>
        /// Fixed at 2000 until set, while Unity reports the shader's own queue when the material
        /// sets none.
        /// </summary>
        public int renderQueue { get; set; } = 2000;
        public Texture mainTexture { get => GetTexture(s_MainTex); set => SetTexture(s_MainTex, value); }

        public void SetTexture(int nameID, Texture value) => m_Properties[nameID] = value;
        public Texture GetTexture(int nameID) => m_Properties.TryGetValue(nameID, out var v) ? v as Texture : null;
        public void SetTexture(string name, Texture value) => SetTexture(Shader.PropertyToID(name), value);
        public void SetTextureScale(string name, Vector2 value) { var st = GetVector(name + "_ST"); m_Properties[Shader.PropertyToID(name + "_ST")] = new Vector4(value.x, value.y, st.z, st.w); }
        /// <summary>
        /// Checks only what was set on this material, unlike Unity, which asks whether the shader
        /// declares the property.
        /// </summary>
        public bool HasProperty(string name) => m_Properties.ContainsKey(Shader.PropertyToID(name));
        public void SetFloat(string name, float value) => m_Properties[Shader.PropertyToID(name)] = value;
        public void SetColor(string name, Color value) => m_Properties[Shader.PropertyToID(name)] = value;
        public Color GetColor(string name) => m_Properties.TryGetValue(Shader.PropertyToID(name), out var v) && v is Color c ? c : default;
        public Vector4 GetVector(string name) => m_Properties.TryGetValue(Shader.PropertyToID(name), out var v) && v is Vector4 c ? c : default;
        public void SetInt(string name, int value) => m_Properties[Shader.PropertyToID(name)] = value;
        public void SetVector(string name, Vector4 value) => m_Properties[Shader.PropertyToID(name)] = value;
        public void SetVectorArray(int nameID, Vector4[] values) => m_Properties[nameID] = (Vector4[])values.Clone();
        public Vector4[] GetVectorArray(int nameID) => m_Properties.TryGetValue(nameID, out var v) ? v as Vector4[] : null;
    }

    public class Mesh : Object
    {
        public Bounds bounds { get; set; }

        // Geometry held as given; RecalculateBounds encloses the vertices.
        readonly List<Vector3> m_Vertices = new List<Vector3>();
        readonly List<Color32> m_Colors = new List<Color32>();
        readonly Dictionary<int, List<Vector4>> m_UVs = new Dictionary<int, List<Vector4>>();
        readonly List<int> m_Triangles = new List<int>();

        public void Clear() { m_Vertices.Clear(); m_Colors.Clear(); m_UVs.Clear(); m_Triangles.Clear(); bounds = default; }
        public void SetVertices(List<Vector3> inVertices) { m_Vertices.Clear(); m_Vertices.AddRange(inVertices); }
        public void SetColors(List<Color32> inColors) { m_Colors.Clear(); m_Colors.AddRange(inColors); }
        public void SetUVs(int channel, List<Vector4> uvs) => m_UVs[channel] = new List<Vector4>(uvs);
        /// <summary>
        /// The submesh index is ignored and one triangle list is kept; bounds are not recalculated,
        /// while Unity's overload recalculates them by default.
        /// </summary>
        public void SetTriangles(List<int> triangles, int submesh) { m_Triangles.Clear(); m_Triangles.AddRange(triangles); }
        public void RecalculateBounds()
        {
            if (m_Vertices.Count == 0) { bounds = default; return; }
            var b = new Bounds(m_Vertices[0], Vector3.zero);
            foreach (var v in m_Vertices) b.Encapsulate(v);
            bounds = b;
        }
    }
}
