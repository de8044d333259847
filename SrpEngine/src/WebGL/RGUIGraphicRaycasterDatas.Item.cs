namespace SrpEngine.WebGL
{
    public partial class RGUIGraphicRaycasterDatas
    {
        // The raycaster record carries no settings.
        public struct GraphicRaycasterItem
        {
        }
    }
}
