// Stands in for UnityEngine's PrimitiveType, GUIUtility and TrackedReference: types only the Lua bindings name.
namespace UnityEngine
{
    public enum PrimitiveType { Sphere = 0, Capsule = 1, Cylinder = 2, Cube = 3, Plane = 4, Quad = 5 }

    public class GUIUtility { }

    public class TrackedReference { }
}
