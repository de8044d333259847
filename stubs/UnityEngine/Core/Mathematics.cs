// Stands in for the Unity.Mathematics types the callers use.
namespace Unity.Mathematics
{
    public struct bool2
    {
        public bool x, y;
        public bool2(bool x, bool y) { this.x = x; this.y = y; }
    }
}
