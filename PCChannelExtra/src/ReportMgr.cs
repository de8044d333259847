using Nirvana;
using UnityEngine;

/// <summary>
/// Launch and funnel step reports. This build has no analytics host, so steps go to the log
/// under the channel's name.
/// </summary>
public static class ReportMgr
{
    public static string GetDeviceID()
    {
        return DeviceTool.GetDeviceID();
    }

    public static void Step(int step)
    {
        Debug.LogFormat("[ReportMgr] {0} step {1}", GetReportPlatName(), step);
    }

    public static string GetReportPlatName()
    {
        return ChannelAgent.GetChannelID();
    }
}
