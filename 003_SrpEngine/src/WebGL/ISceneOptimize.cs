using System;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// A scene root's component whose loading SceneLoads starts once the scene is in; onLoaded
    /// answers once, true when all of its loads are in.
    /// </summary>
    public interface ISceneOptimize
    {
        void StartLoad(string unitySceneBundleName, Action<bool> onLoaded);
    }
}
