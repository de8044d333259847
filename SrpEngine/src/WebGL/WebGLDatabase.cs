using System.Collections.Generic;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Maps an asset's guid (a StringPool string) to its bundle and asset name. The table is the
    /// streaming-assets file WebGLDatabase.txt, one "guid bundle asset" line per asset, tab
    /// separated, read on first use.
    /// </summary>
    public static class WebGLDatabase
    {
        static Dictionary<string, string[]> paths;

        public static bool GuidToPath(int guidStrId, out string abName, out string assetName)
        {
            abName = null;
            assetName = null;
            if (paths == null)
            {
                paths = new Dictionary<string, string[]>();
                var text = StreamingAssets.ReadAllText("WebGLDatabase.txt");
                foreach (var line in (text ?? string.Empty).Split('\n'))
                {
                    var parts = line.TrimEnd('\r').Split('\t');
                    if (parts.Length == 3)
                    {
                        paths[parts[0]] = parts;
                    }
                }
            }

            if (paths.Count == 0 || guidStrId < 0 || !paths.TryGetValue(StringPool.GetString(guidStrId), out var path))
            {
                return false;
            }

            abName = path[1];
            assetName = path[2];
            return true;
        }
    }
}
