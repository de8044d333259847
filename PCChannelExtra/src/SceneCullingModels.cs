/*
 * Culls scene models by distance from a centre transform and drives on-demand mesh and material
 * loading for the renderers that come into range. Initialize scans the Main/Models, Main/Waters
 * and Main/Colliders hierarchies into CullingItem records, each holding its child renderers, and
 * gives each a distance class. In asset-bundle mode the class comes from a precomputed array read
 * in scan order; otherwise it is derived from bounds and layer. Update checks a slice of the list
 * per call, and each renderer that flips between shown and hidden asks the mesh and material
 * loaders to load or cancel. StartCullingForLoad resets every renderer and runs a full pass so
 * that only in-range renderers start loading.
 */
using System;
using System.Collections.Generic;
using SrpEngine;
using SrpEngine.WebGL;
using UnityEngine;
public class SceneCullingModels
{
    /// <summary>
    /// Order matters: one entry per scanned child, in the same order used to consume indices from
    /// cullingDisTypes.
    /// </summary>
    List<CullingItem> cullingList = new List<CullingItem>();
    SceneOptimize.CameraCullingDisType[] cullingDisTypes;
    /// <summary>
    /// Culling radius per distance class, indexed by the enum's integer value; classes at or past
    /// the table's length are never distance-culled.
    /// </summary>
    float[] cullingDistance = new float[] {
            70f, 80f, 90f, 110f, 120f, 150f, 180f, 220f, 260f, 300f
        };
    /// <summary>
    /// Multiplies every radius before it is squared; with factor 1.5, class index 0 culls beyond
    /// 105 units.
    /// </summary>
    float cullingDistanceFactor = 1.0f;
    public int[] meshSizeTypes;
    public int[] meshIds;
    public int[] materialIds;
    bool isCullEnable = true;
    /// <summary>
    /// Pass counter value recorded when the centre position was last sampled; compared with
    /// curCheckCullingLoop to skip passes while the camera is still.
    /// </summary>
    int lastCheckCullingLoop;
    int curCheckCullingLoop;
    /// <summary>
    /// Far-off sentinel so the first comparison with a real camera position always differs.
    /// </summary>
    Vector3 lastCenterPosition = new Vector3(-999999f, -999999f, 999999f);
    SceneMeshLoader sceneMeshLoader;
    SceneMaterialLoader sceneMaterialLoader;
    bool isInitialized;
    /// <summary>
    /// Where the next UpdateCull slice starts; wraps to 0 at the end of the list.
    /// </summary>
    int curCheckCullingIndex;
    Transform centerPoint;
    GameObject rootGo;

    /// <summary>
    /// Stores the precomputed per-object data and rebuilds cullingList from the live hierarchy; the
    /// length check after the scan only logs a mismatch and continues.
    /// </summary>
    public void Initialize(GameObject rootGo, SceneOptimize.CameraCullingDisType[] cullingDisTypes, int[] meshSizeTypes, int[] meshIds, int[] materialIds)
    {
        isInitialized = true;
        this.rootGo = rootGo;

        this.cullingDisTypes = cullingDisTypes;
        this.meshSizeTypes = meshSizeTypes;
        this.meshIds = meshIds;
        this.materialIds = materialIds;
        cullingList.Clear();
        GetAllObjects(cullingList);
        CheckCullingCountMatch();
    }

    /// <summary>
    /// Destroys every scanned child GameObject and unregisters its renderers from RendererVisibles,
    /// after shutting down both loaders.
    /// </summary>
    public void OnDestroy()
    {
        isInitialized = false;
        if (sceneMeshLoader != null)
        {
            sceneMeshLoader.OnDestroy();
        }
        sceneMeshLoader = null;

        if (sceneMaterialLoader != null)
        {
            // The material loader is handed this instance when it shuts down.
            sceneMaterialLoader.OnDestroy(this);
        }
        sceneMaterialLoader = null;


        foreach (var cullingItem in cullingList)
        {
            if (null != cullingItem.transform)
            {
                UnityEngine.Object.Destroy(cullingItem.transform.gameObject);
            }

            foreach (var itemRenderer in cullingItem.cullingRenderers)
            {
                RendererVisibles.UnRegister(itemRenderer.renderer);
            }
        }

        cullingList.Clear();
    }

    public void SetCenterPoint(Transform centerPoint)
    {
        this.centerPoint = centerPoint;
    }

    public void SetCullingDistanceFactor(float factor)
    {
        cullingDistanceFactor = factor;
    }



    /// <summary>
    /// Culling only runs in asset-bundle mode once a mesh loader exists; outside bundle mode it
    /// runs at once. Up to 200 items are checked per call.
    /// </summary>
    public void Update()
    {
        if (!isInitialized)
        {
            return;
        }

        if (!SystemInfos.GetIsAssetBundle() || sceneMeshLoader != null)
        {
            UpdateCull(200);
        }
    }

    /// <summary>
    /// Pumps both loaders; callers must invoke this each frame for loads queued by
    /// SetRendererActive to progress.
    /// </summary>
    public void UpdateAssetLoader()
    {
        if (sceneMeshLoader != null)
        {
            sceneMeshLoader.Update();
        }

        if (sceneMaterialLoader != null)
        {
            sceneMaterialLoader.Update();
        }
    }

    /// <summary>
    /// Derives the mesh folder from the bundle name, e.g. "town_main" becomes "town/scenemeshs". If
    /// a loader already exists nothing happens and the callback is not invoked here; on failed
    /// setup it gets false.
    /// </summary>
    public void StartLoadMesh(string unitySceneBundleName, Action<bool> highPriorityMeshLoadComplete)
    {
        string abFolderName = unitySceneBundleName.Replace("_main", "/scenemeshs");
        if (sceneMeshLoader == null)
        {
            sceneMeshLoader = new SceneMeshLoader();
            if (!sceneMeshLoader.InitializeMeshRenderers(this, abFolderName, highPriorityMeshLoadComplete))
            {
                highPriorityMeshLoadComplete(false);
                return;
            }
        }
    }

    /// <summary>
    /// Creates the material loader once, using the MaterialAttach component on the root, then
    /// starts the load on every call.
    /// </summary>
    public void StartLoadMaterial(string unitySceneBundleName, bool isUseLod, Action<bool> loadCompleteCallback)
    {
        if (sceneMaterialLoader == null)
        {
            sceneMaterialLoader = new SceneMaterialLoader();
            if (!sceneMaterialLoader.InitializeMeshRenderers(this, unitySceneBundleName, rootGo.GetComponent<MaterialAttach>()))
            {
                loadCompleteCallback(false);
                return;
            }
        }

        sceneMaterialLoader.StartLoadMaterial(unitySceneBundleName, isUseLod, loadCompleteCallback);
    }

    /// <summary>
    /// Marks every renderer hidden directly through SetIsActive, which bypasses the loaders. The
    /// following pass with a limit above any list size then sees only in-range renderers change to
    /// shown, so only they request meshes and materials.
    /// </summary>
    public void StartCullingForLoad()
    {
        foreach (var cullingItem in cullingList)
        {
            foreach (var cullingRenderer in cullingItem.cullingRenderers)
            {
                cullingRenderer.SetIsActive(false);
            }
        }

        // Returns without culling if no centre point is set yet.
        UpdateCull(99999);
        UpdateAssetLoader();

        RenderPipelineUtil.TryUseEditorShaderInEditorAbMode(rootGo);
    }

    /// <summary>
    /// Scans the hierarchy into a fresh local list, leaving the field untouched, and groups the
    /// top-level transforms by their distance class; child renderers are not included.
    /// </summary>
    public Dictionary<SceneOptimize.CameraCullingDisType, List<Transform>> GetFilterCullingObjects()
    {
        Dictionary<SceneOptimize.CameraCullingDisType, List<Transform>> rst = new Dictionary<SceneOptimize.CameraCullingDisType, List<Transform>>();
        List<CullingItem> cullingList = new List<CullingItem>();
        GetAllObjects(cullingList);

        foreach (var cullingItem in cullingList)
        {
            List<Transform> transformList;
            if (!rst.TryGetValue(cullingItem.cullingDisType, out transformList))
            {
                transformList = new List<Transform>();
                rst.Add(cullingItem.cullingDisType, transformList);
            }

            transformList.Add(cullingItem.transform);
        }

        return rst;
    }


    /// <summary>
    /// Each item consumes one config index and each of its valid renderers one more, so the total
    /// must equal cullingDisTypes.Length. Example: 2 items with 3 and 1 renderers need 6 entries.
    /// </summary>
    void CheckCullingCountMatch()
    {
        int rendererCount = 0;
        foreach (var cullingItem in cullingList)
        {
            rendererCount++;
            rendererCount += cullingItem.cullingRenderers.Count;
        }

        if (rendererCount != cullingDisTypes.Length)
        {
            Debug.LogErrorFormat("[SceneCullingModels]裁剪数量配置不一致，请用工具生成, {0}  {1}", rendererCount, this.cullingDisTypes.Length);
        }
    }

    /// <summary>
    /// Disabling culling shows objects rather than hiding them. With immediately set, every item
    /// whose class has a radius in the table is shown at once; otherwise UpdateCull shows them as
    /// its slices reach them.
    /// </summary>
    public void SetCullEnable(bool enable, bool immediately)
    {
        isCullEnable = enable;
        if (!isCullEnable && immediately)
        {
            int cullingListCount = cullingList.Count;
            for (int i = 0; i <= cullingListCount - 1; i++)
            {
                var cullingItem = cullingList[i];
                SceneOptimize.CameraCullingDisType cullingDisType = cullingItem.cullingDisType;
                if (SceneOptimize.CameraCullingDisType.CullNone == cullingDisType
                    || (int)cullingDisType >= cullingDistance.Length)
                {
                    continue;
                }

                Transform itemTransform = cullingItem.transform;
                if (null == itemTransform || null == sceneMeshLoader)
                {
                    continue;
                }

                SetCullingObjActive(cullingItem, Vector3.zero, false, true);
            }
        }
    }

    /// <summary>
    /// Checks one slice of the list against the centre position. With 450 items and a limit of 200,
    /// calls cover 0–200, 200–400, then 400–449; the last call wraps the index to 0 and counts a
    /// finished pass. An empty list gives endIndex -1, so the loop body never runs.
    /// </summary>
    void UpdateCull(int maxCheckCount)
    {
        // Falls back to the main camera, but only takes effect from the next call.
        if (null == centerPoint)
        {
            if (null != Camera.main)
            {
                centerPoint = Camera.main.transform;
            }
            return;
        }

        Vector3 centerPosition = centerPoint.position;
        // After two or more full passes with no recorded move, an unchanged position stops the
        // scan without advancing the index. Culling then stays paused until the centre moves, when
        // the new position and pass count are recorded.
        if (curCheckCullingLoop - lastCheckCullingLoop >= 2)
        {
            if (centerPosition == lastCenterPosition)
            {
                return;
            }

            lastCheckCullingLoop = curCheckCullingLoop;
            lastCenterPosition = centerPosition;
        }

        int cullingListCount = cullingList.Count;
        int startIndex = curCheckCullingIndex;
        int endIndex = Mathf.Min(startIndex + maxCheckCount, cullingList.Count - 1);
        curCheckCullingIndex = endIndex >= cullingList.Count - 1 ? 0 : startIndex + maxCheckCount;
        if (curCheckCullingIndex == 0)
        {
            curCheckCullingLoop++;
        }

        for (int i = startIndex; i <= endIndex; i++)
        {
            var cullingItem = cullingList[i];
            SceneOptimize.CameraCullingDisType cullingDisType = cullingItem.cullingDisType;
            Transform itemTransform = cullingItem.transform;
            if (null == itemTransform)
            {
                continue;
            }

            // Culling disabled: show the item and all of its renderers.
            if (!isCullEnable)
            {
                SetCullingObjActive(cullingItem, Vector3.zero, false, true);
                continue;
            }

            Vector3 itemPosition = cullingItem.postion;
            bool itemDistanceVisible = CalcDistanceVisible(cullingDisType, itemPosition, centerPosition);
            SetCullingObjActive(cullingItem, centerPosition, true, itemDistanceVisible);
        }
    }

    /// <summary>
    /// Compares squared distances to avoid a square root. Example: class index 2 with factor 1
    /// gives 90² = 8100; an item 80 units away (6400) is visible. distanceLimit sets a radius
    /// within which the result is always visible.
    /// </summary>
    bool CalcDistanceVisible(SceneOptimize.CameraCullingDisType cullingDisType, Vector3 itemPosition, Vector3 centerPosition, int distanceLimit = 0)
    {
        Vector3 diff = itemPosition - centerPosition;

        float curDistance = 0f;
        if ((int)cullingDisType >= cullingDistance.Length)
        {
            // Large enough that any realistic distance passes.
            curDistance = 100000000000f;
        }
        else
        {
            curDistance = cullingDistance[(int)cullingDisType] * cullingDistanceFactor * (cullingDistance[(int)cullingDisType] * cullingDistanceFactor);
        }

        // A zero or negative factor disables culling for this class.
        if (curDistance <= 0f)
        {
            return true;
        }

        float distanceSqr = diff.sqrMagnitude;
        if (distanceSqr <= (distanceLimit * distanceLimit))
        {
            return true;
        }

        return distanceSqr <= (curDistance);
    }

    /// <summary>
    /// Sets the item flag, then decides each renderer. Renderers simply follow the item when
    /// per-renderer checks are off, the item is hidden, or it has a single renderer. They also
    /// follow it when their class is CullNone or above, within 3 steps of the item's class, or
    /// above 6. Otherwise a renderer gets its own test with a 100-unit floor.
    /// </summary>
    void SetCullingObjActive(CullingItem cullingItem, Vector3 centerPosition, bool calcChildRener, bool isActive)
    {
        cullingItem.isActive = isActive;

        for (int i = 0; i < cullingItem.cullingRenderers.Count; i++)
        {
            CullingItem.CullingRenderItem cullingRenderer = cullingItem.cullingRenderers[i];
            if (!calcChildRener || !isActive || cullingItem.cullingRenderers.Count == 1)
            {
                SetRendererActive(cullingRenderer, isActive);
                continue;
            }

            if (SceneOptimize.CameraCullingDisType.CullNone == cullingRenderer.cullingDisType
            || (int)cullingRenderer.cullingDisType >= (int)SceneOptimize.CameraCullingDisType.CullNone)
            {
                SetRendererActive(cullingRenderer, isActive);
                continue;
            }

            // Example: item class 8, renderer class 2. The gap is 6 and 2 is not above 6, so the
            // renderer is tested on its own against 90 units but stays visible within 100.
            if ((int)cullingItem.cullingDisType - (int)cullingRenderer.cullingDisType <= 3
                || (int)cullingRenderer.cullingDisType > 6)
            {
                SetRendererActive(cullingRenderer, isActive);
                continue;
            }

            var itemPosition = cullingRenderer.postion;
            bool itemDistanceVisible = CalcDistanceVisible(cullingRenderer.cullingDisType, itemPosition, centerPosition, 100);
            SetRendererActive(cullingRenderer, itemDistanceVisible);
        }
    }

    /// <summary>
    /// Returns early when nothing changes, so the loaders are only told about transitions. The `as
    /// MeshRenderer` cast yields null for other renderer types.
    /// </summary>
    void SetRendererActive(CullingItem.CullingRenderItem rendererItem, bool isActive)
    {
        if (rendererItem.isActive == isActive)
        {
            return;
        }
        rendererItem.SetIsActive(isActive);

        //mesh 
        if (null != sceneMeshLoader)
        {
            if (isActive)
            {
                sceneMeshLoader.TryLoadMesh(rendererItem.renderer as MeshRenderer);
            }
            else
            {
                sceneMeshLoader.TryCancelLoadMesh(rendererItem.renderer as MeshRenderer);
            }
        }

        if (null != sceneMaterialLoader)
        {
            if (isActive)
            {
                sceneMaterialLoader.TryLoadMaterial(rendererItem);
            }
            else
            {
                sceneMaterialLoader.TryCancelLoadMaterial(rendererItem);
            }
        }
    }

    /// <summary>
    /// One culled child of a scanned root, plus the renderers under it that can be shown or hidden
    /// separately.
    /// </summary>
    public class CullingItem
    {
        public Transform transform;
        public SceneOptimize.CameraCullingDisType cullingDisType;
        /// <summary>
        /// Taken from SceneBatchRenderer.centerPosition when that component exists, otherwise from
        /// the transform.
        /// </summary>
        public Vector3 postion;
        public List<CullingRenderItem> cullingRenderers = new List<CullingRenderItem>();
        public bool isActive = true;

        public class CullingRenderItem
        {
            public SceneOptimize.CameraCullingDisType cullingDisType;
            public Renderer renderer;
            /// <summary>
            /// Set at scan time to true only when the renderer has no shared material; a renderer
            /// with a material stays hidden until SetIsMaterialCanRendering(true).
            /// </summary>
            public bool isMaterialCanRendering;
            public Vector3 postion;

            public bool isActive = true;

            public void SetIsActive(bool isActive)
            {
                this.isActive = isActive;
                UpdateRenderVisibility();
            }

            public void SetIsMaterialCanRendering(bool isMaterialCanRendering)
            {
                this.isMaterialCanRendering = isMaterialCanRendering;
                UpdateRenderVisibility();
            }

            /// <summary>
            /// A renderer draws only when both culling and the material allow it. Otherwise
            /// rendering is forced off, and the GameObject moves to the Invisible layer or back to
            /// Default. Objects on the Walkable layer never change layer.
            /// </summary>
            void UpdateRenderVisibility()
            {
                int oldLayer = renderer.gameObject.layer;
                bool isCanRendering = isActive && isMaterialCanRendering;
                RendererVisibles.SetForceRenderingOff(renderer, !isCanRendering, RendererVisibles.RenderingReason.ObjectCulled);

                int curLayer = isCanRendering ? GameLayers.Default : GameLayers.Invisible;
                if (oldLayer != GameLayers.Walkable && oldLayer != curLayer)
                {
                    renderer.gameObject.layer = curLayer;
                }
            }
        }
    }

    /// <summary>
    /// The shared index keeps config order running across all three roots; a missing root is
    /// skipped and consumes no indices.
    /// </summary>
    public void GetAllObjects(List<CullingItem> cullingList)
    {
        int index = 0;
        GetObjects("Main/Models", cullingList, ref index);
        GetObjects("Main/Waters", cullingList, ref index);
        GetObjects("Main/Colliders", cullingList, ref index);
    }

    /// <summary>
    /// Includes inactive objects, unlike GetObjects, and copies each optional root's filters
    /// through a pooled temporary list.
    /// </summary>
    public void GetCullingMeshFilters(List<MeshFilter> meshFilters)
    {
        GameObject.Find("Main/Models").GetComponentsInChildren<MeshFilter>(true, meshFilters);
        GameObject objWaters = GameObject.Find("Main/Waters");
        if (null != objWaters)
        {
            var meshFilterList = ListPool<MeshFilter>.Get();
            objWaters.GetComponentsInChildren<MeshFilter>(true, meshFilterList);
            meshFilters.AddRange(meshFilterList);
            ListPool<MeshFilter>.Release(meshFilterList);
        }

        GameObject objColliders = GameObject.Find("Main/Colliders");
        if (null != objColliders)
        {
            var meshFilterList = ListPool<MeshFilter>.Get();
            objColliders.GetComponentsInChildren<MeshFilter>(true, meshFilterList);
            meshFilters.AddRange(meshFilterList);
            ListPool<MeshFilter>.Release(meshFilterList);
        }
    }

    /// <summary>
    /// Only direct children of the root that are active in the hierarchy become items. Each item
    /// takes the next config index before its renderers do. Renderers are gathered from active
    /// descendants, including the child's own, and disabled ones take no index.
    /// </summary>
    public void GetObjects(string path, List<CullingItem> cullingList, ref int cfgIndex)
    {
        GameObject parent = GameObject.Find(path);
        if (null == parent)
        {
            return;
        }

        int childCount = parent.transform.childCount;
        for (int idx = 0; idx < childCount; idx++)
        {
            Transform child = parent.transform.GetChild(idx);

            if (!CalcGameObjectValid(child.gameObject))
            {
                continue;
            }

            Vector3 size = GetObjectSize(child.gameObject);
            SceneOptimize.CameraCullingDisType dis = GetCullingDistance(child.gameObject, size, cfgIndex);
            cfgIndex++;

            CullingItem tChild = new CullingItem();
            tChild.cullingDisType = dis;
            tChild.transform = child;
            List<Renderer> rendererList = ListPool<Renderer>.Get();
            child.GetComponentsInChildren<Renderer>(rendererList);
            foreach (Renderer r in rendererList)
            {
                if (CalcIsRenererValid(r))
                {
                    Vector3 pos = r.transform.position;
                    var batchRenderer = r.GetComponent<SceneBatchRenderer>();
                    if (null != batchRenderer)
                    {
                        pos = batchRenderer.centerPosition;
                    }

                    CullingItem.CullingRenderItem rendererItem = new CullingItem.CullingRenderItem();
                    rendererItem.renderer = r;
                    // A material-less renderer can draw as soon as culling allows it.
                    rendererItem.isMaterialCanRendering = null == r.sharedMaterial;
                    rendererItem.postion = pos;
                    rendererItem.cullingDisType = GetCullingDistance(r.gameObject, GetRendererSize(r), cfgIndex);
                    cfgIndex++;

                    tChild.cullingRenderers.Add(rendererItem);
                }
            }

            Vector3 itemPosition = child.position;
            {
                var batchRenderer = child.GetComponent<SceneBatchRenderer>();
                if (null != batchRenderer)
                {
                    itemPosition = batchRenderer.centerPosition;
                }
            }
            tChild.postion = itemPosition;

            cullingList.Add(tChild);

            ListPool<Renderer>.Release(rendererList);
        }
    }

    public bool CalcGameObjectValid(GameObject gameObject)
    {
        if (!gameObject.activeInHierarchy)
        {
            return false;
        }

        return true;
    }

    public bool CalcIsRenererValid(Renderer renderer)
    {
        if (!renderer.enabled || !renderer.gameObject.activeInHierarchy)
        {
            return false;
        }

        return true;

    }


    /// <summary>
    /// In asset-bundle mode the class comes from the precomputed array; an empty array, or an index
    /// past its end, yields CullNone, and the latter also logs. Outside that mode it is computed
    /// from size and layer.
    /// </summary>
    SceneOptimize.CameraCullingDisType GetCullingDistance(GameObject gameObject, Vector3 size, int cfgIndex)
    {
        if (SystemInfos.GetIsAssetBundle())
        {
            if (cullingDisTypes == null || cullingDisTypes.Length <= 0)
            {
                return SceneOptimize.CameraCullingDisType.CullNone;
            }

            if (cfgIndex >= 0 && cfgIndex < cullingDisTypes.Length)
            {
                return cullingDisTypes[cfgIndex];
            }

            Debug.LogErrorFormat("[SceneOptimize] CalcCullDistance失败, {0}  {1} {2}", gameObject.name, cfgIndex, this.cullingDisTypes.Length);
            return SceneOptimize.CameraCullingDisType.CullNone;
        }
        else
        {
            return CalcCullDistanceInEditor(gameObject, size);
        }
    }

    /// <summary>
    /// Buckets the squared bounds diagonal, so the 100 threshold means a diagonal under 10 units.
    /// Example: size (20, 5, 20) gives 825, so Cull70; height 5 is under 8, so it drops one enum
    /// step. Larger than 90000 stays CullNone. Layer rules then shift or override the class, and
    /// the result is clamped between Cull30 and CullNone.
    /// </summary>
    SceneOptimize.CameraCullingDisType CalcCullDistanceInEditor(GameObject gameObject, Vector3 size)
    {
        var dis = SceneOptimize.CameraCullingDisType.CullNone;
        float squreSize = size.sqrMagnitude;
        if (squreSize < 100)
        {
            dis = SceneOptimize.CameraCullingDisType.Cull30;
        }
        else if (squreSize < 625)
        {
            dis = SceneOptimize.CameraCullingDisType.Cull50;
        }
        else if (squreSize < 900)
        {
            dis = SceneOptimize.CameraCullingDisType.Cull70;
        }
        else if (squreSize < 1225)
        {
            dis = SceneOptimize.CameraCullingDisType.Cull90;
        }
        else if (squreSize < 1600)
        {
            dis = SceneOptimize.CameraCullingDisType.Cull120;
        }
        else if (squreSize < 2500)
        {
            dis = SceneOptimize.CameraCullingDisType.Cull150;
        }
        else if (squreSize < 3600)
        {
            dis = SceneOptimize.CameraCullingDisType.Cull180;
        }
        else if (squreSize < 10000)
        {
            dis = SceneOptimize.CameraCullingDisType.Cull220;
        }
        else if (squreSize < 40000)
        {
            dis = SceneOptimize.CameraCullingDisType.Cull260;
        }
        else if (squreSize < 90000)
        {
            dis = SceneOptimize.CameraCullingDisType.Cull300;
        }

        // Flat objects (height under 8) get one class lower.
        if (dis != SceneOptimize.CameraCullingDisType.CullNone && size.y < 8)
        {
            dis = (SceneOptimize.CameraCullingDisType)((int)dis - 1);
        }

        if (gameObject.layer == GameLayers.Walkable)
        {
            dis = SceneOptimize.CameraCullingDisType.MAX;
        }
        else if (gameObject.layer == GameLayers.ImportantCullingDec1)
        {
            dis = (SceneOptimize.CameraCullingDisType)((int)dis - 1);
        }
        else if (gameObject.layer == GameLayers.ImportantCullingDec2)
        {
            dis = (SceneOptimize.CameraCullingDisType)((int)dis - 2);
        }

        if (gameObject.layer == GameLayers.ImportantCulling1)
        {
            dis = (SceneOptimize.CameraCullingDisType)((int)dis + 1);
        }
        else if (gameObject.layer == GameLayers.ImportantCulling2)
        {
            dis = (SceneOptimize.CameraCullingDisType)((int)dis + 2);
        }
        else if (gameObject.layer == GameLayers.ImportantCullingMax)
        {
            dis = SceneOptimize.CameraCullingDisType.MAX;
        }

        if ((int)dis <= 0)
        {
            dis = SceneOptimize.CameraCullingDisType.Cull30;
        }

        if ((int)dis >= (int)SceneOptimize.CameraCullingDisType.CullNone)
        {
            dis = SceneOptimize.CameraCullingDisType.CullNone;
        }
        return dis;
    }

    Vector3 GetRendererSize(Renderer renderer)
    {
        return renderer.bounds.size;
    }

    /// <summary>
    /// With several renderers the bounds start as a zero-size box at the object's pivot, so the
    /// pivot is always inside the result; no renderers gives zero size.
    /// </summary>
    Vector3 GetObjectSize(GameObject gameObject)
    {
        Vector3 size = Vector3.zero;
        List<Renderer> rendererList = ListPool<Renderer>.Get();
        gameObject.GetComponentsInChildren<Renderer>(rendererList);

        if (rendererList.Count == 0)
        {
            size = Vector3.zero;
        }
        else if (rendererList.Count == 1)
        {
            size = rendererList[0].bounds.size;
        }
        else
        {
            Bounds bounds = new Bounds(gameObject.transform.position, Vector3.zero);
            foreach (var renderer in rendererList)
            {
                bounds.Encapsulate(renderer.bounds);
            }

            size = bounds.size;
        }

        ListPool<Renderer>.Release(rendererList);
        return size;
    }
}
