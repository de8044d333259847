using UnityEngine;

/// <summary>
/// A node whose sorting order OverrideOrderGroupMgr sets within its root canvas's group.
/// </summary>
public interface IOverrideOrder
{
    GameObject GetTarget();

    void SetOverrideOrder(int order);
}
