using Nirvana;

/// <summary>
/// Sets the screen brightness through the device layer.
/// </summary>
public static class ApplicationBrightness
{
    public static void SetApplicationBrightnessTo(float brightness)
    {
        DeviceTool.SetScreenBrightness(brightness);
    }
}
