/*
 * PlayEffect stops any current effect, then asks AssetLoadPools to load the asset with OnLoaded as
 * the callback. The returned id is kept in loadId. OnLoaded spawns the effect only for the current
 * id, so a late result from an earlier request is ignored. StopEffect destroys the instance and
 * releases the load, and OnDestroy does the same.
 */
using SrpEngine.WebGL;
using UnityEngine;

/// <summary>
/// Plays an effect asset attached to a transform, at an offset and scale.
/// </summary>
public class ActorAttachEffect : MonoBehaviour
{
    [SerializeField]
    private AssetID effectAsset;
    private Transform attachTransform;
    private Vector3 position = Vector3.zero;
    private Vector3 scale = Vector3.one;
    /// <summary>
    /// -1 means no load is outstanding or held.
    /// </summary>
    private int loadId = -1;
    private GameObject effect;

    public AssetID EffectAsset
    {
        get { return effectAsset; }
        set { effectAsset = value; }
    }

    public Transform AttachTransform
    {
        // This is read when the load finishes, so setting it later does not move an effect that
        // already exists.
        set { attachTransform = value; }
    }

    public Vector3 SetPosition
    {
        set { position = value; }
    }

    public Vector3 Scale
    {
        set { scale = value; }
    }

    public void PlayEffect()
    {
        StopEffect();
        // With either name empty, nothing plays, and any previous effect has already been stopped.
        if (string.IsNullOrEmpty(effectAsset.BundleName) || string.IsNullOrEmpty(effectAsset.AssetName))
            return;
        loadId = AssetLoadPools.LoadAsset(effectAsset.BundleName, effectAsset.AssetName, typeof(GameObject), OnLoaded, WebGLLoadUtility.LoadPriority.medium);
    }

    private void OnLoaded(int id, Object asset)
    {
        if (id != loadId || null == asset)
            return;
        // position and scale are local to this parent.
        Transform parent = null != attachTransform ? attachTransform : transform;
        effect = (GameObject)Instantiate(asset, parent);
        effect.transform.localPosition = position;
        effect.transform.localScale = scale;
    }

    public void StopEffect()
    {
        if (null != effect)
        {
            Destroy(effect);
            effect = null;
        }
        // The load is released even if it never finished, so its callback no longer matters.
        if (loadId >= 0)
        {
            AssetLoadPools.Release(loadId);
            loadId = -1;
        }
    }

    void OnDestroy()
    {
        StopEffect();
    }
}
