/*
 * Builds a hierarchy path for a GameObject by walking its parent transforms up to the root.
 */
using UnityEngine;

namespace SrpEngine.Terrain
{
    /// <summary>
    /// Tool class
    /// </summary>
    public class TerrainUtility
    {
        /// <summary>
        /// Get GameObject Path
        /// </summary>
        public static string GetGameObjectPath(GameObject gameObject, string splitter = "/")
        {
            if (null == gameObject)
            {
                return string.Empty;
            }

            var currentTransform = gameObject.transform;

            string path = currentTransform.name;
            // Each parent name is put in front of the path, so Leaf under Child under Root yields
            // Root/Child/Leaf. A null object yields an empty string.
            while (currentTransform.parent != null)
            {
                currentTransform = currentTransform.parent;
                path = currentTransform.name + splitter + path;
            }

            return path;
        }
    }
}
