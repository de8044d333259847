/*
 * Every LateUpdate, also in edit mode, this object follows target: offset is applied in target's
 * local axes, and rotation as extra Euler angles.
 */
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
    void LateUpdate()
    {
        if (target != null)
        {
            transform.rotation = target.rotation * Quaternion.Euler(rotation);
            transform.position = target.position + target.rotation * offset;
        }
    }
}
