/// <summary>
/// Whether Lua files are read from asset bundles.
/// </summary>
public static class WebGLLuaConfuse
{
    public static bool isReadLuaInAssetBundle = false;
}
