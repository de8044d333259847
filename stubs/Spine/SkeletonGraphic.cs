// Stands in for the Spine runtime's SkeletonGraphic (a skeleton drawn as a UI graphic) and the delegates LuaBinder names; nothing is drawn.
using UnityEngine.UI;

namespace Spine.Unity
{
    public interface ISkeletonComponent
    {
    }

    public struct MeshGeneratorBuffers
    {
    }

    public delegate void UpdateBonesDelegate(ISkeletonComponent animated);
    public delegate void MeshGeneratorDelegate(MeshGeneratorBuffers buffers);

    public class SkeletonGraphic : MaskableGraphic, ISkeletonComponent
    {
    }
}
