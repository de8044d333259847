using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace SrpEngine.WebGL
{
    public class SceneLoads
    {
        /// <summary>
        /// Loads the scene's bundle on a later frame, then the scene, and starts the loading of each
        /// SceneOptimize at a root of the scene. onDone(true) once all of them answered true;
        /// onDone(false) when one answers false or the bundle is missing.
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
                var optimizes = new List<ISceneOptimize>();
                foreach (var root in SceneManager.GetSceneByName(sceneName).GetRootGameObjects())
                {
                    optimizes.AddRange(root.GetComponents<ISceneOptimize>());
                }

                if (optimizes.Count == 0)
                {
                    onDone?.Invoke(true);
                    return;
                }

                Action<bool> onLoaded = ISceneOptimize.AnswerOnce(optimizes.Count, onDone);
                foreach (var optimize in optimizes)
                {
                    optimize.StartLoad(bundleName, onLoaded);
                }
            });
        }
    }
}
