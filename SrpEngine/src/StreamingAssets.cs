using System.IO;
using UnityEngine;

namespace SrpEngine
{
    /// <summary>
    /// Reads files under the streaming-assets folder.
    /// </summary>
    public static class StreamingAssets
    {
        // A missing file gives null.
        public static string ReadAllText(string path)
        {
            var fullPath = Path.Combine(Application.streamingAssetsPath, path);
            return File.Exists(fullPath) ? File.ReadAllText(fullPath) : null;
        }
    }
}
