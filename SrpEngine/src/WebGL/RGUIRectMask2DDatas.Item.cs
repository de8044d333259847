namespace SrpEngine.WebGL
{
    public partial class RGUIRectMask2DDatas
    {
        // The rect mask record carries no settings.
        public struct RectMask2DItem
        {
        }
    }
}
