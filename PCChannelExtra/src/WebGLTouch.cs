using UnityEngine;

/// <summary>
/// Touch queries for Lua, read from the engine's input.
/// </summary>
public class WebGLTouch
{
    private static bool isUseRaycastStopOptimize;

    public static int GetTouchCount()
    {
        return Input.touchCount;
    }

    public static TouchPhase GetTouchPhase(int index)
    {
        return Input.GetTouch(index).phase;
    }

    public static void SetIsUseRaycastStopOptimize(bool isUse)
    {
        isUseRaycastStopOptimize = isUse;
    }
}
