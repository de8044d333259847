/*
 * Groups browser helper entry points; GetPlatformName turns the numeric id from
 * WebJS_GetPlatformNameId into a WebGLDevice.PlatformName web string.
 */
using LuaInterface;

public class WebGLJSUtility
{
    [NoToLua]
    public static int WebJS_GetPlatformNameId()
    {
        return 0;
    }

    [NoToLua]
    public static void WebJS_Copy(string content)
    {

    }

    //设置高清模式
    public static void WebJS_SetDevicePixelRatio(float scale)
    {

    }

    public static float WebJS_GetDevicePixelRatio()
    {
        return 0;
    }

    public static void WebJS_OpenConsole()
    {

    }

    public static void WebJS_OpenProfileGLRenderInfo()
    {
    }

    public static void WebJS_StopProfileGLRenderInfo()
    {
    }

    public static void WebJS_StartAutoTriggerGC()
    {
    }

    public static void WebJS_GC(int value)
    {
    }

    public static void WebJS_StartProfileFrameDebug()
    {
    }

    public static void WebJS_StopProfileFrameDebug()
    {
    }

    public static void WebJS_AddProfileFrameTag(int tag)
    {
    }

    /// <summary>
    /// Ids 0, 1 and 2 map to pcWeb, androidWeb and iosWeb; any other id, e.g. 5, also gives pcWeb,
    /// so an unrecognised browser is treated as desktop.
    /// </summary>
    public static string GetPlatformName()
    {
        int id = WebJS_GetPlatformNameId();
        if (id == 0)
            return WebGLDevice.PlatformName.pcWeb;

        if (id == 1)
            return WebGLDevice.PlatformName.androidWeb;

        if (id == 2)
            return WebGLDevice.PlatformName.iosWeb;

        return WebGLDevice.PlatformName.pcWeb;
    }
}
