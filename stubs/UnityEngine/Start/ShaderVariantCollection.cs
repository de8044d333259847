// Stands in for the engine's ShaderVariantCollection: a set of shader variants that can be warmed up once.
namespace UnityEngine
{
    public class ShaderVariantCollection : Object
    {
        public bool isWarmedUp { get; private set; }

        public void WarmUp() { isWarmedUp = true; }
    }
}
