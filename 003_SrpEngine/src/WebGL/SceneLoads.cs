using System;
using UnityEngine.SceneManagement;

namespace SrpEngine.WebGL
{
    public class SceneLoads
    {
        /// <summary>
        /// Loads the scene's bundle on a later frame, then the scene; onDone(false) if the bundle
        /// is missing.
        /// </summary>
        public static void LoadScene(string bundleName, string sceneName, LoadSceneMode mode, Action<bool> onDone)
        {
            WebGLLoadUtility.LoadBundle(bundleName, WebGLLoadUtility.LoadPriority.High, (bundle, result) =>
            {
                if (bundle == null)
                {
                    onDone?.Invoke(false);
                    return;
                }

                SceneManager.LoadScene(sceneName, mode);
                onDone?.Invoke(true);
            });
        }
    }
}
