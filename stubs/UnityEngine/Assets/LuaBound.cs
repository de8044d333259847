// Stands in for UnityEngine's WWW and AudioBehaviour: types only the Lua bindings name.
namespace UnityEngine
{
    public class WWW : CustomYieldInstruction
    {
        // Nothing is ever fetched, so there is nothing to wait for.
        public override bool keepWaiting => false;
    }

    public class AudioBehaviour : Behaviour { }
}
