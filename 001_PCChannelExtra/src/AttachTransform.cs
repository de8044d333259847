using UnityEngine;
[ExecuteInEditMode]
public class AttachTransform : MonoBehaviour
{
    [SerializeField]
    public Transform target;
    [SerializeField]
    public Vector3 offset;
    [SerializeField]
    public Vector3 rotation;
    /// <summary>
    /// Runs in LateUpdate so the target's movement this frame is already applied. The offset is in
    /// the target's local axes.
    /// </summary>
    void LateUpdate()
    {
        if (target != null)
        {
            var q2 = Quaternion.Euler(rotation);
            transform.rotation = target.rotation * q2;
            transform.position = target.position + target.rotation * offset;
        }
    }
}
