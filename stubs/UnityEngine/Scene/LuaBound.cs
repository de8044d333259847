// Stands in for UnityEngine's Motion, RuntimeAnimatorController and ParticleSystem: types only the Lua bindings name.
namespace UnityEngine
{
    public class Motion : Object { }

    public class RuntimeAnimatorController : Object { }

    public class ParticleSystem : Component { }
}
