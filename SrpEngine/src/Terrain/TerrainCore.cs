namespace SrpEngine.Terrain
{
    /// <summary>
    /// Terrain limits shared by the terrain tools.
    /// </summary>
    public class TerrainCore
    {
        // Size of the splat info array handed to the terrain shader.
        public const int MaxSplatCount = 16;
    }
}
