// Stands in for UnityEngine.SceneManagement: one scene, always loaded, holding every root GameObject.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public bool isLoaded => true;
        public bool IsValid() => true;

        public GameObject[] GetRootGameObjects() =>
            GameObject.s_All.Where(go => !go.m_Destroyed && go.transform.parent == null).ToArray();
    }

    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene();

        // Single mode clears the scene of every root object not kept across loads.
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (mode != LoadSceneMode.Single) return;
            foreach (var go in GameObject.s_All.ToArray())
                if (!go.m_Destroyed && !go.m_DontDestroyOnLoad && go.transform.parent == null) Object.Destroy(go);
        }
    }
}
