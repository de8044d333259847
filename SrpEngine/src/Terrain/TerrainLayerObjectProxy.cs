using UnityEngine;
using UnityEngine.SceneManagement;

namespace SrpEngine.Terrain
{
    // Terrain layer object agent
    public class TerrainLayerObjectProxy : MonoBehaviour
    {
        // The path of the original layer resource
        public string orignalLayerPath;

        /// <summary>
        /// Search for terrain related layer objects by relative path
        /// </summary>
        public static GameObject SearchLayerObject(string layerPath)
        {
            // Returns null when the active scene is not loaded or invalid.
            var scene = SceneManager.GetActiveScene();
            if (!scene.isLoaded || !scene.IsValid())
            {
                return null;
            }

            var rootObjects = scene.GetRootGameObjects();

            // Only the active scene is searched, and the first proxy whose path matches exactly
            // wins; later duplicates are never returned.
            foreach (var gameObject in rootObjects)
            {
                // GetComponentsInChildren skips inactive objects by default, so proxies under
                // inactive objects are not found.
                var proxyObjs = gameObject.gameObject.GetComponentsInChildren<TerrainLayerObjectProxy>();
                for (int i = 0; i < proxyObjs.Length; i++)
                {
                    if (proxyObjs[i].orignalLayerPath == layerPath)
                    {
                        return proxyObjs[i].gameObject;
                    }
                }
            }
            return null;
        }
    }
}
