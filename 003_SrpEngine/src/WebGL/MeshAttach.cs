using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Holds the mesh LOD level an actor renders with; levels past the last LOD render nothing.
    /// </summary>
    public class MeshAttach : MonoBehaviour
    {
        private const int lodCount = 3;
        private int useLodLevel = -1;

        public int GetUseLodLevel()
        {
            return useLodLevel;
        }

        // Returns whether the level has a mesh to render.
        public bool TryDynamicEnable(int lodLevel)
        {
            useLodLevel = lodLevel;
            return lodLevel < lodCount;
        }
    }
}
