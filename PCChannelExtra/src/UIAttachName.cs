using UnityEngine;

/// <summary>
/// Keeps a name board under parent and over target.
/// </summary>
public class UIAttachName : MonoBehaviour
{
    public Transform target;
    public Transform parent;

    private void LateUpdate()
    {
        if (parent != null && transform.parent != parent)
            transform.SetParent(parent, false);
        if (target != null)
            transform.position = target.position;
    }
}
