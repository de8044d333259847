using UnityEngine;

/// <summary>
/// Settings of one qinggong jump: it lasts Time seconds and rises Height above its start.
/// </summary>
public class ActorQingGongObject : ScriptableObject
{
    public float Time = 1f;
    public float Height = 2f;
}
