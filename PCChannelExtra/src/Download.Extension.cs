/*
 * Exposes a web request's downloaded byte count as a double.
 */
using UnityEngine.Networking;

public static class WebRequestExteions
{
    public static double GetByteDownloads(this UnityWebRequest webRequest)
    {
        return webRequest.downloadedBytes;
    }
}
