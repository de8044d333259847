namespace SrpEngine.WebGL
{
    // RGUINode.flag bits set by RGUINodeTree; RenderClearFlags (0x2F) clears all but TP after render.
    public enum Flag
    {
        DT = 1,     // queued dirty
        WS = 2,     // RectTransform size changed
        TF = 4,     // transform parent changed
        TP = 16,    // parent node changed
        AE = 32,    // entity enabled or disabled
    }

    // The same bits as read by RGUIGraphic.
    public enum RGUINodeFlagType
    {
        DirtyVertex = Flag.WS,
        DirtyCustomChannel = 8,
        DirtyRaycast = Flag.AE,
    }
}
