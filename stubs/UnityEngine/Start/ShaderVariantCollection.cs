// Stands in for the engine's ShaderVariantCollection: a set of shader variants to warm up; there is no shader compiler here.
namespace UnityEngine
{
    public class ShaderVariantCollection : Object
    {
        public void WarmUp() { }
    }
}
