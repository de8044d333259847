namespace EditorSupport
{
    /// <summary>
    /// Physics layer masks of the game's layers.
    /// </summary>
    public static class LayerMask
    {
        public const int Walkable = 1 << GameLayers.Walkable;
    }
}
