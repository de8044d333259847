using UnityEngine;

/// <summary>
/// On the scene root: holds the baked culling tiers and mesh and material ids, and runs the
/// scene's distance culling each frame.
/// </summary>
public class SceneOptimize : MonoBehaviour
{
    /// <summary>
    /// Cull30 to Cull300 index the ten culling distances; MAX and CullNone are never culled.
    /// </summary>
    public enum CameraCullingDisType
    {
        Cull30,
        Cull50,
        Cull70,
        Cull90,
        Cull120,
        Cull150,
        Cull180,
        Cull220,
        Cull260,
        Cull300,
        MAX,
        CullNone,
    }

    public CameraCullingDisType[] cullingDisTypes;
    public int[] meshSizeTypes;
    public int[] meshIds;
    public int[] materialIds;

    private SceneCullingModels cullingModels = new SceneCullingModels();

    void Start()
    {
        cullingModels.Initialize(gameObject, cullingDisTypes, meshSizeTypes, meshIds, materialIds);
    }

    void Update()
    {
        cullingModels.Update();
        cullingModels.UpdateAssetLoader();
    }

    void OnDestroy()
    {
        cullingModels.OnDestroy();
    }
}
