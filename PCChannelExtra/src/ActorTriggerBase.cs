using UnityEngine;

/// <summary>
/// Base of the serializable actions an animator event fires between a source and a target actor.
/// </summary>
[System.Serializable]
public abstract class ActorTriggerBase
{
    protected abstract void OnEventTriggered(Transform source, Transform target, AnimatorStateInfo stateInfo);
}
