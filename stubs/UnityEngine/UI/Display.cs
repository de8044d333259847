// Stands in for UnityEngine.Display: a single display, so no multi-display mouse lookup.
namespace UnityEngine
{
    public class Display
    {
        // Zero means the lookup is unsupported; callers then use the raw pointer position.
        public static Vector3 RelativeMouseAt(Vector3 inputMouseCoordinates) => Vector3.zero;
    }
}
