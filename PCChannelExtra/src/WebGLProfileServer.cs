/// <summary>
/// Switches for what the profile server collects.
/// </summary>
public class WebGLProfileServer
{
    /// <summary>
    /// Each Start/Stop pair sets or clears exactly one of these flags, and repeating a call leaves
    /// the flag as it is.
    /// </summary>
    private static bool isCollectFps;
    private static bool isCollectMem;
    private static bool isCpuProfile;

    public static void StartCollectFps() { isCollectFps = true; }
    public static void StopCollectFps() { isCollectFps = false; }
    public static void StartCollectMem() { isCollectMem = true; }
    public static void StopCollectMem() { isCollectMem = false; }
    public static void StartCpuProfile() { isCpuProfile = true; }
    public static void StopCpuProfile() { isCpuProfile = false; }
}
