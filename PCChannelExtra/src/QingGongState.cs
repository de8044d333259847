/// <summary>
/// Phases of a qinggong jump, reported through MoveableObject's state callback.
/// </summary>
public enum QingGongState
{
    None,
    Up,
    Down,
    Land,
}
