using UnityEngine;

/// <summary>
/// The CDN base of the build's streamed assets: the platform setting's override, else the local
/// StreamingAssets folder.
/// </summary>
public static class WebGLUpdateUrl
{
    public static string GetUpdateUrl()
    {
        string url = WebGLChannelAgent.platSetting.overrideUpdateUrl;
        if (!string.IsNullOrEmpty(url))
            return url;
        return Application.streamingAssetsPath;
    }
}
