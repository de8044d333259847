using SrpEngine.WebGL;
using UnityEngine;

/// <summary>
/// Tells which host the build runs in and holds the platform settings. This is the PC build: it
/// runs in none of the mini-game, web or app hosts, so every host check answers false.
/// </summary>
public static class WebGLChannelAgent
{
    private static WebGLPlatSetting setting;
    private static float devicePixelRatio = 1f;

    /// <summary>
    /// Loaded once from Resources "WebGLPlatSetting"; an empty setting when the build has none.
    /// </summary>
    public static WebGLPlatSetting platSetting
    {
        get
        {
            if (null == setting)
            {
                setting = Resources.Load<WebGLPlatSetting>("WebGLPlatSetting");
                if (null == setting)
                    setting = ScriptableObject.CreateInstance<WebGLPlatSetting>();
            }
            return setting;
        }
    }

    public static bool IsWeixin() { return false; }
    public static bool IsWeb() { return false; }
    public static bool IsByteGame() { return false; }
    public static bool IsMgc() { return false; }
    public static bool IsApp() { return false; }
    public static bool IsHwQuick() { return false; }

    public static string GetUserDataPath()
    {
        return Application.persistentDataPath;
    }

    public static float GetDevicePixelRatio()
    {
        return devicePixelRatio;
    }

    public static void SetDevicePixelRatio(float ratio)
    {
        devicePixelRatio = ratio;
    }
}
