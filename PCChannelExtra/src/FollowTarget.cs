using System;
using UnityEngine;

/// <summary>
/// Moves this object to a target, which may move meanwhile, and calls back on arrival.
/// </summary>
public class FollowTarget : MonoBehaviour
{
    public float speed = 10f;

    private Transform target;
    private Action onComplete;

    public void Follow(Transform target, Action onComplete)
    {
        this.target = target;
        this.onComplete = onComplete;
    }

    private void Update()
    {
        if (target == null)
            return;

        transform.position = Vector3.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
        if ((transform.position - target.position).sqrMagnitude < 1e-6f)
        {
            target = null;
            Action callback = onComplete;
            onComplete = null;
            callback?.Invoke();
        }
    }
}
