using System.IO;
using UnityEngine;

namespace SrpEngine.WebGL
{
    public static class WebGLEditorResourceMgr
    {
        /// <summary>
        /// Loads an asset synchronously from Resources under "abName/assetName" (the asset name
        /// without extension); null when absent.
        /// </summary>
        public static Object LoadObject(string abName, string assetName, System.Type type, bool isAsync)
        {
            return Resources.Load(abName + "/" + Path.GetFileNameWithoutExtension(assetName), type);
        }
    }
}
