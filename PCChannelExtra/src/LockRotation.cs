/*
 * Each frame sets this object's world rotation to a pure yaw of offY minus the parent's yaw, with
 * no pitch or roll; without a parent the rotation stays unchanged.
 */
using UnityEngine;

public class LockRotation : MonoBehaviour
{
    private Transform parentTransform;
    private float offY;
    public void SetParentTransform(Transform transform)
    {
        parentTransform = transform;
    }
    public void SetOffY(float y)
    {
        offY = y;
    }
    void Update()
    {
        transform.rotation = DoRotation(transform.rotation);
    }
    private Quaternion DoRotation(Quaternion rotation)
    {
        if (parentTransform != null)
        {
            var rotationParent = parentTransform.rotation;
            // A parent yaw of 30 with offY 10 gives -20.
            rotation = Quaternion.Euler(0.0f, -rotationParent.eulerAngles.y + offY, 0.0f);
        }
        return rotation;
    }
}
