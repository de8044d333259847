// Stands in for UnityEngine's Motion and RuntimeAnimatorController: types only the Lua bindings name.
namespace UnityEngine
{
    public class Motion : Object { }

    public class RuntimeAnimatorController : Object { }
}
