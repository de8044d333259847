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

        /// <summary>
        /// One answer for count loads: onDone answers once, at the first false or after the
        /// count-th true.
        /// </summary>
        static Action<bool> AnswerOnce(int count, Action<bool> onDone)
        {
            return loaded =>
            {
                if (count <= 0)
                {
                    return;
                }

                count = loaded ? count - 1 : 0;
                if (count == 0)
                {
                    onDone?.Invoke(loaded);
                }
            };
        }
    }
}
