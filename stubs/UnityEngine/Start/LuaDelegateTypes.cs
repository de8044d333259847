// Stands in for the engine types only LuaBinder's delegate factories name: Cubemap, PhysicsScene, ModifiableContactPair and Unity.Collections.NativeArray.
namespace UnityEngine
{
    public class Cubemap : Texture { }

    public struct PhysicsScene { }

    public struct ModifiableContactPair { }
}

namespace Unity.Collections
{
    public struct NativeArray<T> where T : struct
    {
        public struct ReadOnly { }
    }
}
