// Stands in for UnityEngine.Rendering's CommandBuffer (recording each command it is given), the SRP Core CommandBufferPool and CoreUtils, and RenderTargetIdentifier.
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
    public enum BuiltinRenderTextureType { PropertyName = -4, RenderTexture = -2, None = 0, CameraTarget = 2 }
    public enum RenderBufferLoadAction { Load = 0, DontCare = 2 }
    public enum RenderBufferStoreAction { Store = 0 }

    public struct RenderTargetIdentifier : System.IEquatable<RenderTargetIdentifier>
    {
        readonly BuiltinRenderTextureType m_Type;
        readonly int m_NameID;
        readonly Texture m_Texture;

        public RenderTargetIdentifier(BuiltinRenderTextureType type) { m_Type = type; m_NameID = -1; m_Texture = null; }
        public RenderTargetIdentifier(int nameID) { m_Type = BuiltinRenderTextureType.PropertyName; m_NameID = nameID; m_Texture = null; }
        /// <summary>
        /// Any non-null texture is typed RenderTexture here, while Unity marks a texture that is
        /// not a RenderTexture as BindableTexture.
        /// </summary>
        public RenderTargetIdentifier(Texture tex) { m_Type = tex == null ? BuiltinRenderTextureType.None : BuiltinRenderTextureType.RenderTexture; m_NameID = -1; m_Texture = tex; }

        public static implicit operator RenderTargetIdentifier(BuiltinRenderTextureType type) => new RenderTargetIdentifier(type);
        public static implicit operator RenderTargetIdentifier(int nameID) => new RenderTargetIdentifier(nameID);
        public static implicit operator RenderTargetIdentifier(Texture tex) => new RenderTargetIdentifier(tex);

        public bool Equals(RenderTargetIdentifier o) => m_Type == o.m_Type && m_NameID == o.m_NameID && ReferenceEquals(m_Texture, o.m_Texture);
        public override bool Equals(object o) => o is RenderTargetIdentifier r && Equals(r);
        public override int GetHashCode() => ((int)m_Type * 397) ^ m_NameID ^ (m_Texture is null ? 0 : m_Texture.GetInstanceID());
        public static bool operator ==(RenderTargetIdentifier a, RenderTargetIdentifier b) => a.Equals(b);
        public static bool operator !=(RenderTargetIdentifier a, RenderTargetIdentifier b) => !a.Equals(b);
        public override string ToString() => m_Texture is null ? (m_Type == BuiltinRenderTextureType.PropertyName ? $"NameID {m_NameID}" : m_Type.ToString()) : $"Texture {m_Texture.name}";
    }

    // One recorded command: its name as the CommandBuffer method, and its arguments.
    public sealed class RenderCommand
    {
        public readonly string name;
        public readonly object[] args;
        public RenderCommand(string name, object[] args) { this.name = name; this.args = args; }
        public override string ToString() => name + "(" + string.Join(", ", args) + ")";
    }

    public class CommandBuffer
    {
        /// <summary>
        /// Read by ScriptableRenderContext.ExecuteCommandBuffer, which copies these commands;
        /// Unity's CommandBuffer exposes no such list and the commands here never reach a GPU.
        /// </summary>
        internal readonly List<RenderCommand> m_Commands = new List<RenderCommand>();

        public CommandBuffer() { }
        public string name { get; set; } = "";

        void Add(string cmd, params object[] args) => m_Commands.Add(new RenderCommand(cmd, args));

        public void Clear() => m_Commands.Clear();
        public void SetGlobalVector(int nameID, Vector4 value) => Add(nameof(SetGlobalVector), nameID, value);
        public void SetGlobalColor(int nameID, Color value) => Add(nameof(SetGlobalColor), nameID, value);
        public void SetGlobalFloat(int nameID, float value) => Add(nameof(SetGlobalFloat), nameID, value);
        public void EnableShaderKeyword(string keyword) => Add(nameof(EnableShaderKeyword), keyword);
        public void DisableShaderKeyword(string keyword) => Add(nameof(DisableShaderKeyword), keyword);
        public void GetTemporaryRT(int nameID, RenderTextureDescriptor desc) => Add(nameof(GetTemporaryRT), nameID, desc);
        /// <summary>
        /// The filter argument is dropped here; the recorded descriptor carries no filter mode,
        /// unlike Unity, which applies it to the temporary texture.
        /// </summary>
        public void GetTemporaryRT(int nameID, int width, int height, int depthBuffer, FilterMode filter, RenderTextureFormat format) =>
            GetTemporaryRT(nameID, new RenderTextureDescriptor(width, height, format, depthBuffer));
        public void ReleaseTemporaryRT(int nameID) => Add(nameof(ReleaseTemporaryRT), nameID);
        public void SetRenderTarget(RenderTargetIdentifier rt, RenderBufferLoadAction loadAction, RenderBufferStoreAction storeAction) => Add(nameof(SetRenderTarget), rt, loadAction, storeAction);
        public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest) => Blit(source, dest, null);
        public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest, Material mat) => Add(nameof(Blit), source, dest, mat);
        public void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material) => Add(nameof(DrawMesh), mesh, matrix, material);
    }

    public static class CommandBufferPool
    {
        static readonly Stack<CommandBuffer> s_Free = new Stack<CommandBuffer>();

        public static CommandBuffer Get(string name)
        {
            var cmd = s_Free.Count > 0 ? s_Free.Pop() : new CommandBuffer();
            cmd.name = name;
            return cmd;
        }

        public static void Release(CommandBuffer buffer)
        {
            buffer.Clear();
            s_Free.Push(buffer);
        }
    }

    public static class CoreUtils
    {
        public static void SetKeyword(CommandBuffer cmd, string keyword, bool state)
        {
            if (state) cmd.EnableShaderKeyword(keyword);
            else cmd.DisableShaderKeyword(keyword);
        }

        /// <summary>
        /// Always goes through Object.Destroy, while Unity's CoreUtils calls DestroyImmediate in
        /// the editor outside play mode.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj != null) Object.Destroy(obj);
        }
    }
}
