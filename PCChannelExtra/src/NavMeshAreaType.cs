/// <summary>
/// The nav mesh area an object bakes into.
/// </summary>
public enum NavMeshAreaType
{
    Walkable,
    Road,
    Building,
    Water,
    BlockAll,
}
