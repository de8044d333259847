using System;
using PCChannelExtra;

/// <summary>
/// PC-only helpers: Thunder launcher reports and the desktop folder.
/// </summary>
public class PCPlatform
{
    public static void ThunderStartGameReport()
    {
        ThunderSDK.Instance.ReportPlayGame();
    }

    public static void ThunderEventReport(int actionType, string param)
    {
        ThunderSDK.Instance.Report(actionType, param);
    }

    public static string GetDesktopPath()
    {
        return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
    }
}
