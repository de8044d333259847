using UnityEngine;

/// <summary>
/// Gives its target a sorting order above its root canvas, handed out by OverrideOrderGroupMgr:
/// the target's canvas overrides sorting and its renderers take the same order.
/// </summary>
public class UIOverrideOrder : MonoBehaviour, IOverrideOrder
{
    [SerializeField]
    private GameObject target;

    private Canvas rootCanvas;

    public GameObject GetTarget()
    {
        return target != null ? target : gameObject;
    }

    /// <summary>
    /// Looks up the root canvas again, after the node moved to another one.
    /// </summary>
    public void ResetRootCanvas()
    {
        if (rootCanvas != null)
            Nirvana.Singleton<OverrideOrderGroupMgr>.Instance.RemoveOrder(this, rootCanvas);

        Transform parent = GetTarget().transform.parent;
        Canvas canvas = parent != null ? parent.GetComponentInParent<Canvas>() : null;
        rootCanvas = canvas != null ? canvas.rootCanvas : null;

        if (rootCanvas != null && isActiveAndEnabled)
            Nirvana.Singleton<OverrideOrderGroupMgr>.Instance.AddOrder(this, rootCanvas);
    }

    public void SetOverrideOrder(int order)
    {
        GameObject go = GetTarget();
        Canvas canvas = go.GetComponent<Canvas>();
        if (canvas != null)
        {
            canvas.overrideSorting = true;
            canvas.sortingOrder = order;
        }
        foreach (var r in go.GetComponentsInChildren<Renderer>(true))
            r.sortingOrder = order;
    }

    private void OnEnable()
    {
        ResetRootCanvas();
    }

    private void OnDisable()
    {
        if (rootCanvas != null)
            Nirvana.Singleton<OverrideOrderGroupMgr>.Instance.RemoveOrder(this, rootCanvas);
        rootCanvas = null;
    }
}
