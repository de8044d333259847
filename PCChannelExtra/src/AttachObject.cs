using System;
using UnityEngine;

/// <summary>
/// Keeps this object on an attached transform at one of its placements; each placement is for a
/// profession.
/// </summary>
public class AttachObject : MonoBehaviour
{
    [Serializable]
    public class PhysiqueTransform
    {
        public int prof;
        public Vector3 position;
        public Vector3 rotation;
        public Vector3 scale = Vector3.one;
    }

    public PhysiqueTransform[] transformList = new PhysiqueTransform[0];

    private Transform attached;
    private PhysiqueTransform current;

    public void SetAttached(Transform attached)
    {
        this.attached = attached;
        LateUpdate();
    }

    public void CleanAttached()
    {
        attached = null;
    }

    /// <summary>
    /// Uses placement index; an index out of range leaves no offset.
    /// </summary>
    public void SetTransform(int index)
    {
        current = index >= 0 && index < transformList.Length ? transformList[index] : null;
        if (current != null)
            transform.localScale = current.scale;
        LateUpdate();
    }

    public bool CheckHasProf(int profID)
    {
        foreach (var item in transformList)
        {
            if (item != null && item.prof == profID)
                return true;
        }
        return false;
    }

    private void LateUpdate()
    {
        if (attached == null)
            return;

        Vector3 position = current != null ? current.position : Vector3.zero;
        Quaternion rotation = current != null ? Quaternion.Euler(current.rotation) : Quaternion.identity;
        transform.position = attached.position + attached.rotation * position;
        transform.rotation = attached.rotation * rotation;
    }
}
