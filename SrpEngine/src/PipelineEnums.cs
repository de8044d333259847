using System;

namespace SrpEngine
{
    /// <summary>
    /// Points in a camera's render where features run, in render order.
    /// </summary>
    public enum PassEvent
    {
        BeforeEarlyDrawPass,
        AfterRenderingOpaques,
        BeforeRenderingTransparents,
    }

    /// <summary>
    /// Steps of a frame: three per camera, then one after all cameras.
    /// </summary>
    public enum ProcessStep
    {
        CameraRenderBegin,
        CamerRender,
        CamerRenderEnd,
        MonitorRenderEnd,
    }

    /// <summary>
    /// What a feature needs from the pipeline. UseOverrideIntermediate is the same flag as
    /// OverrideIntermediate; Blurt includes Intermediate.
    /// </summary>
    [Flags]
    public enum AttributeFlag
    {
        None = 0,
        Intermediate = 1 << 0,
        SingleInPassEvent = 1 << 1,
        OverrideIntermediate = 1 << 2,
        UseOverrideIntermediate = OverrideIntermediate,
        Blurt = (1 << 3) | Intermediate,
    }

    /// <summary>
    /// Kind of camera being rendered; value n matches bit n of CameraTagFlag.
    /// </summary>
    public enum CameraTag
    {
        None = 0,
        MainCamera = 1,
        UI = 2,
    }

    /// <summary>
    /// Camera kinds a feature registers for, one bit per CameraTag.
    /// </summary>
    [Flags]
    public enum CameraTagFlag
    {
        None = 0,
        MainCamera = 1 << (int)CameraTag.MainCamera,
        UI = 1 << (int)CameraTag.UI,
    }

    /// <summary>
    /// Render texture size as the divisor of the full size.
    /// </summary>
    public enum RtDimensionSize
    {
        Full = 1,
        rdsDiv_8 = 8,
    }

    public enum ColorRtForamt
    {
        Default,
        R11B11G10,
    }

    public enum RenderBufferType
    {
        Color,
    }

    /// <summary>
    /// Load action and store action of a bound buffer.
    /// </summary>
    public enum RenderBufferActionType
    {
        Load_Store,
        DontCare_Store,
    }
}
