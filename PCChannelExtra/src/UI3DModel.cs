/*
 * Holds three display settings: grey, clipping and an override sorting order. Whenever one
 * changes, all three are reapplied to every renderer under the target. Models added later take the
 * target's layer and the current settings, and removed models are reset and unparented. The target
 * falls back to this object when none is set.
 */
using UnityEngine;

/// <summary>
/// Shows 3D models inside the UI: models added under the target take its layer, and grey,
/// clipping and sorting order apply to every renderer below it.
/// </summary>
public class UI3DModel : MonoBehaviour
{
    private const string GreyKeyword = "NormalGray";
    private const string ClipKeyword = "UNITY_UI_CLIP_RECT";

    [SerializeField]
    private GameObject target;

    private bool isGrey;
    private bool isSupportClip;
    private int overrideOrder;

    public GameObject GetTarget()
    {
        // Every setter and OnAddGameobject go through this method, so an unset target means the
        // settings apply under this object itself.
        return target != null ? target : gameObject;
    }

    public void SetIsGrey(bool value)
    {
        isGrey = value;
        Apply(GetTarget());
    }

    public void SetIsSupportClip(bool value)
    {
        isSupportClip = value;
        Apply(GetTarget());
    }

    public void SetUI3DOverrideOrder(int order)
    {
        overrideOrder = order;
        Apply(GetTarget());
    }

    public void OnAddGameobject(GameObject go)
    {
        GameObject root = GetTarget();
        // Passing false keeps the model's local position, rotation and scale, so it sits at that
        // local pose under the target.
        go.transform.SetParent(root.transform, false);
        // Includes inactive children, so parts switched on later already have the target's layer.
        foreach (var t in go.GetComponentsInChildren<Transform>(true))
            t.gameObject.layer = root.layer;
        Apply(go);
    }

    /// <summary>
    /// Takes go out of the model and back to its plain look.
    /// </summary>
    public void OnRemoveGameObject(GameObject go)
    {
        foreach (var r in go.GetComponentsInChildren<Renderer>(true))
        {
            r.sortingOrder = 0;
            // Renderer.materials gives this renderer its own material instances, so these keyword
            // changes touch no shared material.
            foreach (var mat in r.materials)
            {
                mat.DisableKeyword(GreyKeyword);
                mat.DisableKeyword(ClipKeyword);
            }
        }
        // The object is unparented only if it still sits directly under the target. Passing true
        // keeps its world position.
        if (go.transform.parent == GetTarget().transform)
            go.transform.SetParent(null, true);
    }

    private void Apply(GameObject root)
    {
        foreach (var r in root.GetComponentsInChildren<Renderer>(true))
        {
            // The override order is written even when it is 0, so lowering it also resets earlier
            // orders.
            r.sortingOrder = overrideOrder;
            foreach (var mat in r.materials)
            {
                SetKeyword(mat, GreyKeyword, isGrey);
                SetKeyword(mat, ClipKeyword, isSupportClip);
            }
        }
    }

    private static void SetKeyword(Material mat, string keyword, bool on)
    {
        if (on)
            mat.EnableKeyword(keyword);
        else
            mat.DisableKeyword(keyword);
    }
}
