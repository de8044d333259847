namespace SrpEngine.WebGL
{
    /// <summary>
    /// Sprites can be read from an alias atlas: the bundle of the same name with "_alias" added.
    /// </summary>
    public class WebGLAliasAtlas
    {
        public enum AliasAtlasType
        {
            None,
            Alias,
        }

        public static string GetBundleName(AliasAtlasType aliasType, string bundleName)
        {
            return aliasType == AliasAtlasType.Alias ? bundleName + "_alias" : bundleName;
        }
    }
}
