using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A UI graphic that hosts an effect object, with mask support and a ZTest switch.
/// </summary>
public class UIEffect : MaskableGraphic
{
    public GameObject target;
    public bool needOffZTest;

    /// <summary>
    /// The hosted effect: the target set on the component, else the first child.
    /// </summary>
    public GameObject GetTarget()
    {
        if (target == null && transform.childCount > 0)
            target = transform.GetChild(0).gameObject;
        return target;
    }

    public void SetIsSupportMask(bool isSupport)
    {
        maskable = isSupport;
    }
}
