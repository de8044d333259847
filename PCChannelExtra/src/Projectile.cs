using System;
using UnityEngine;

/// <summary>
/// Flies from a start point to a target transform at speed, reports the hit and then completion.
/// </summary>
public class Projectile : MonoBehaviour
{
    public float speed = 20f;

    private bool flying;
    private Transform target;
    private Action onHit;
    private Action onComplete;

    /// <summary>
    /// layer is the layer the projectile shows on.
    /// </summary>
    public void Play(Vector3 startPosition, Transform target, int layer, Action onHit, Action onComplete)
    {
        transform.position = startPosition;
        gameObject.layer = layer;
        this.target = target;
        this.onHit = onHit;
        this.onComplete = onComplete;
        flying = true;
        Face();
    }

    private void Update()
    {
        if (!flying)
            return;

        // A target gone meanwhile counts as reached where the projectile is.
        if (target != null)
        {
            transform.position = Vector3.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
            Face();
            if ((transform.position - target.position).sqrMagnitude > 1e-6f)
                return;
        }

        Action hit = onHit, complete = onComplete;
        flying = false;
        target = null;
        onHit = null;
        onComplete = null;
        hit?.Invoke();
        complete?.Invoke();
    }

    private void Face()
    {
        if (target == null)
            return;
        Vector3 dir = target.position - transform.position;
        if (dir.sqrMagnitude > 1e-6f)
            transform.rotation = Quaternion.LookRotation(dir);
    }
}
