// Stands in for UnityEngine.SceneManagement: one scene, always loaded, holding every root GameObject; LoadScene puts in the root objects of a loaded bundle's scene file.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        // The roots a scene file put in; null for the active scene, which holds every root.
        internal GameObject[] m_Roots;

        public bool isLoaded => true;
        public bool IsValid() => true;

        public GameObject[] GetRootGameObjects() =>
            (m_Roots ?? GameObject.s_All.ToArray()).Where(go => !go.m_Destroyed && go.transform.parent == null).ToArray();
    }

    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public static class SceneManager
    {
        static readonly Dictionary<string, GameObject[]> s_Loaded = new Dictionary<string, GameObject[]>();

        public static Scene GetActiveScene() => new Scene();
        public static Scene GetSceneByName(string name) => new Scene { m_Roots = s_Loaded.TryGetValue(name, out var roots) ? roots : new GameObject[0] };

        // Single mode clears the scene of every root object not kept across loads and its lightmaps.
        // Then the roots of <sceneName>.unity in a loaded bundle come in with their names, and the
        // lightmaps get a slot for each lightmap index their renderers use.
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            var lightmaps = new List<LightmapData>();
            if (mode != LoadSceneMode.Single) lightmaps.AddRange(LightmapSettings.lightmaps);
            else
                foreach (var go in GameObject.s_All.ToArray())
                    if (!go.m_Destroyed && !go.m_DontDestroyOnLoad && go.transform.parent == null) Object.Destroy(go);
            var roots = AssetBundle.LoadScene(sceneName) ?? new GameObject[0];
            foreach (var root in roots)
            {
                foreach (var r in root.GetComponentsInChildren<Renderer>(true))
                    while (lightmaps.Count <= r.lightmapIndex) lightmaps.Add(new LightmapData());
                PutIn(root);
                if (root.activeInHierarchy) GameObject.UpdateActiveTree(root, true);
            }
            LightmapSettings.lightmaps = lightmaps.ToArray();
            s_Loaded[sceneName] = roots;
        }

        // A tree read as an asset becomes part of the scene.
        static void PutIn(GameObject go)
        {
            go.m_Asset = false;
            GameObject.s_All.Add(go);
            foreach (Transform child in go.transform) PutIn(child.gameObject);
        }
    }
}
