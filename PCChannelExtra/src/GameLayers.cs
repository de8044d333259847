/// <summary>
/// The game's object layer indices.
/// </summary>
public static class GameLayers
{
    public const int Default = 0;
    /// <summary>
    /// Layer 8 becomes bit 256 in EditorSupport.LayerMask.Walkable (1 &lt;&lt; 8).
    /// </summary>
    public const int Walkable = 8;
    /// <summary>
    /// Each index must stay within 0 to 31 to fit a layer mask.
    /// </summary>
    public const int Invisible = 9;
    public const int ImportantCullingDec1 = 10;
    public const int ImportantCullingDec2 = 11;
    public const int ImportantCulling1 = 12;
    public const int ImportantCulling2 = 13;
    public const int ImportantCullingMax = 14;
}
