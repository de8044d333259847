/// <summary>
/// The kind of ground a collider is; colliders without NavColliderType count as Normal.
/// </summary>
public enum GroundType
{
    None = 0,
    Normal = 1,
    Road = 2,
    Water = 3,
    Building = 4,
}
