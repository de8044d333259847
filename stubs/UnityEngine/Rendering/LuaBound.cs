// Stands in for UnityEngine's TextMesh, SpriteRenderer, LineRenderer, Light and ReflectionProbe: types only the Lua bindings name.
namespace UnityEngine
{
    public class TextMesh : Component { }

    public class SpriteRenderer : Renderer { }

    public class LineRenderer : Renderer { }

    public class Light : Behaviour { }

    public class ReflectionProbe : Behaviour
    {
        public enum ReflectionProbeEvent { ReflectionProbeAdded = 0, ReflectionProbeRemoved = 1 }
    }
}
