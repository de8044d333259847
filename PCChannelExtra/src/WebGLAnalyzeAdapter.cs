/// <summary>
/// Adapter to an outside page analyzer; none is attached on this build.
/// </summary>
public class WebGLAnalyzeAdapter
{
    public static bool IsOpening()
    {
        return false;
    }
}
