/*
 * Swaps the body, face or hair of a character in place by rebinding an existing
 * SkinnedMeshRenderer to bones of this hierarchy and giving it the new part's mesh and materials.
 * Bone lookup goes through two static caches: a bone-name-to-path map of this model, built once
 * per object name, and per-part bone name lists, built once per part name. A Change call first
 * asks the optional ChangeSkinBone helper to undo transform optimization. It then updates material
 * and mesh attach data and rebinds bones, and finally lets the helper queue optimization again.
 * Bone arrays for rebinding come from a static pool of 100-slot arrays.
 */
using System.Collections.Generic;
using LuaInterface;
using SrpEngine;
using SrpEngine.Modules;
using SrpEngine.WebGL;
using UnityEngine;

[DisallowMultipleComponent]
[ExecuteInEditMode]
public class ChangeSkin : MonoBehaviour
{
    /// <summary>
    /// String pool ids of the transforms that must stay exposed when the hierarchy is optimized;
    /// TryUseBoneOptimize resolves them to names.
    /// </summary>
    [NoToLua]
    public int[] exposedTransformStrIds;
    private Dictionary<string, string> boneDic; // Dictionary<模型1骨骼名字,模型骨骼要挂的挂点名字>
    private Dictionary<SkinType, SkinnedMeshRenderer> skinDic; // Dictionary<模型1蒙皮类型，模型1蒙皮>
    /// <summary>
    /// Only TryUseBoneOptimize creates this, and every lifecycle and change hook checks it for
    /// null, so without that call no bone optimization happens.
    /// </summary>
    private ChangeSkinBone skinBone;
    [NoToLua]
    public static int MATERIAL_QUALITY_PBR = 0;
	[NoToLua]
	public static int MATERIAL_QUALITY_UI = 1;
	[NoToLua]
	public static int MATERIAL_QUALITY_HIGH = 2;
	[NoToLua]
	public static int MATERIAL_QUALITY_LOW = 3;

    /// <summary>
    /// Shared by all instances; it only ever holds arrays of length 100, because
    /// ReleaseUseBonesArray drops larger ones.
    /// </summary>
    private static List<Transform[]> useBonesPool = new List<Transform[]>();


    /// <summary>
    /// Built on first use from the static cache keyed by this object's name, so instances with the
    /// same name share one map.
    /// </summary>
    private Dictionary<string, string> BoneDic {
        get {
            if (boneDic == null) {
                boneDic = BuidBonesMap();
            }

            return boneDic;
        }
    }

    /// <summary>
    /// Includes inactive children; the pooled list is only needed while the map is built and is
    /// released right after.
    /// </summary>
    private Dictionary<SkinType, SkinnedMeshRenderer> SkinDic {
        get {
            if (skinDic == null) {
                List<SkinnedMeshRenderer> skins = ListPool<SkinnedMeshRenderer>.Get();
                GetComponentsInChildren(true, skins);
                skinDic = BuildSkinMap(skins);
                ListPool<SkinnedMeshRenderer>.Release(skins);
            }

            return skinDic;
        }
    }

    private void Awake() {
    }

    private void OnDisable() {
        if (skinBone != null) {
            skinBone.OnDisable();
        }
    }

    private void OnEnable() {
        if (skinBone != null) {
            skinBone.OnEnable();
        }
    }

    private void Update() {
        if (skinBone != null) {
            skinBone.Update();
        }
    }

    /// <summary>
    /// Only renderers already mapped get their shared materials resumed; if SkinDic was never read,
    /// skinDic is null and nothing is restored.
    /// </summary>
    private void OnDestroy() {
        if (skinBone != null) {
            skinBone.OnDestroy();
        }

        if (skinDic is {}) {
            foreach (var item in skinDic) {
                if (item.Value != null) {
                    Singleton<MaterialMgr>.Instance.ResumeSharedMaterials(item.Value);
                }
            }
        }
    }

    private Dictionary<string, string> BuidBonesMap() {
        // Removes the instantiation suffix so clones of one prefab share a cache key, e.g.
        // "Hero(Clone)" becomes "Hero".
        string key = gameObject.name.Replace("(Clone)", "");
        return TryGetInitialBoneDic(key, transform);
    }

    /// <summary>
    /// Classifies renderers by name suffix; the first renderer per suffix wins and names matching
    /// no suffix are ignored, e.g. children "A_Body", "B_Body" and "Cape" give only Body mapped to
    /// A_Body.
    /// </summary>
    private Dictionary<SkinType, SkinnedMeshRenderer> BuildSkinMap(List<SkinnedMeshRenderer> renderers) {
        Dictionary<SkinType, SkinnedMeshRenderer> result = new Dictionary<SkinType, SkinnedMeshRenderer>();
        for (int i = 0; i < renderers.Count; i++) {
            SkinnedMeshRenderer skin = renderers[i];
            string subfix = skin.name;
            if (subfix.EndsWith("Hair")) {
                if (!result.ContainsKey(SkinType.Hair)) {
                    result.Add(SkinType.Hair, skin);
                }
                continue;
            }
            if (subfix.EndsWith("Face")) {
                if (!result.ContainsKey(SkinType.Face)) {
                    result.Add(SkinType.Face, skin);
                }
                continue;
            }
            if (subfix.EndsWith("Body")) {
                if (!result.ContainsKey(SkinType.Body)) {
                    result.Add(SkinType.Body, skin);
                }

                continue;
            }
        }

        return result;
    }

    // 尝试使用骨骼优化
    public void TryUseBoneOptimize() {
        // 没有使用骨骼优化才能使用
        if (exposedTransformStrIds != null && exposedTransformStrIds.Length > 0 && skinBone == null) {
            // Runs at most once: a second call finds skinBone set and does nothing, and with no
            // ids no helper is made; each id resolves through StringPool to the name at the same
            // index.
            string[] exposedTransforms = null;
            if (exposedTransforms == null) {
                exposedTransforms = new string[exposedTransformStrIds.Length];
                for (int i = 0; i < exposedTransformStrIds.Length; i++) {
                    exposedTransforms[i] = StringPool.GetString(exposedTransformStrIds[i]);
                }
            }

            // From here on the lifecycle methods above forward to this helper.
            skinBone = new ChangeSkinBone(gameObject, exposedTransforms);
        }
    }

    public bool IsBoneBeOptimized() {
        if (skinBone == null) {
            return false;
        }

        return skinBone.IsBoneBeOptimized();
    }

    /// <summary>
    /// Returns 0 when there is no helper, so in that case the Change methods below skip any request
    /// whose resId is 0.
    /// </summary>
    public int GetSkinBoneResId(SkinType skinType) {
        if (skinBone == null) {
            return 0;
        }

        return skinBone.GetSkinResId(skinType);
    }

    /// <summary>
    /// The swap sits between the start and end hooks. The start hook deoptimizes when the id
    /// changes, because AnimatorUtility optimization removes non-exposed bone transforms that
    /// transform.Find must locate. The end hook queues optimization again once all slots have ids.
    /// </summary>
    public void ChangeBody(ActorRender newPartAR, int resId) {
        if (GetSkinBoneResId(SkinType.Body) == resId) {
            return;
        }

        if (skinBone != null) {
            skinBone.OnChangeSkinStart(SkinType.Body, resId);
        }

        // Without a renderer ending in "Body" only the helper's id and state are updated.
        if (SkinDic.TryGetValue(SkinType.Body, out SkinnedMeshRenderer oldRenderer)) {
            ChangeMaterialAttach(newPartAR, SkinType.Body);
            ChangeMeshAttach(oldRenderer, newPartAR);
            Change(oldRenderer, newPartAR, SkinType.Body);
        }

        if (skinBone != null) {
            skinBone.OnChangeSkinEnd(SkinType.Body);
        }
    }

    /// <summary>
    /// Same sequence as ChangeBody, for the Face slot.
    /// </summary>
    public void ChangeFace(ActorRender newPartAR, int resId) {
        if (GetSkinBoneResId(SkinType.Face) == resId) {
            return;
        }

        if (skinBone != null) {
            skinBone.OnChangeSkinStart(SkinType.Face, resId);
        }

        if (SkinDic.TryGetValue(SkinType.Face, out SkinnedMeshRenderer oldRenderer)) {
            ChangeMaterialAttach(newPartAR, SkinType.Face);
            ChangeMeshAttach(oldRenderer, newPartAR);
            Change(oldRenderer, newPartAR, SkinType.Face);
        }

        if (skinBone != null) {
            skinBone.OnChangeSkinEnd(SkinType.Face);
        }
    }

    /// <summary>
    /// Same sequence as ChangeBody, for the Hair slot.
    /// </summary>
    public void ChangeHair(ActorRender newPartAR, int resId) {
        if (GetSkinBoneResId(SkinType.Hair) == resId) {
            return;
        }

        if (skinBone != null) {
            skinBone.OnChangeSkinStart(SkinType.Hair, resId);
        }

        if (SkinDic.TryGetValue(SkinType.Hair, out SkinnedMeshRenderer oldRenderer)) {
            ChangeMaterialAttach(newPartAR, SkinType.Hair);
            ChangeMeshAttach(oldRenderer, newPartAR);
            Change(oldRenderer, newPartAR, SkinType.Hair);
        }

        if (skinBone != null) {
            skinBone.OnChangeSkinEnd(SkinType.Hair);
        }
    }

    /// <summary>
    /// Attach items are keyed by the SkinType value, so the old part's materials are removed before
    /// the new part's are added; without a host ActorRender nothing changes.
    /// </summary>
    private void ChangeMaterialAttach(ActorRender newPartAR, SkinType skinType) {
        ActorRender hostAR = GetComponent<ActorRender>();

        if (null == hostAR) {
            return;
        }

        if (null != hostAR.materialAttach) {
            hostAR.materialAttach.RemoveAttachItem((int) skinType);

            if (null != newPartAR.materialAttach) {
                hostAR.materialAttach.AddAttachItem((int) skinType, newPartAR.materialAttach.materials);
            }
        }
    }

    /// <summary>
    /// Takes the last SkinnedMeshRenderer in the new part's renderList, looks up its mesh item and
    /// points the old renderer at that item's mesh ids for LOD 0, 1 and 2.
    /// </summary>
    private void ChangeMeshAttach(SkinnedMeshRenderer oldRenderer, ActorRender newPartAR) {
        ActorRender hostAR = GetComponent<ActorRender>();

        if (null == oldRenderer || null == hostAR || null == newPartAR) {
            return;
        }

        if (null != hostAR.meshAttach && null != newPartAR.meshAttach) {
            List<ActorRender.RenderItem> list = newPartAR.renderList;
            SkinnedMeshRenderer newRenderer = null;

            foreach (ActorRender.RenderItem item in list) {
                if (item.renderer is SkinnedMeshRenderer) {
                    newRenderer = item.renderer as SkinnedMeshRenderer;
                }
            }

            MeshAttach.MeshItem newItem = newPartAR.meshAttach.GetMeshItem(newRenderer);

            if (newItem != null) {
                hostAR.meshAttach.ChangeRendererUseMeshData(oldRenderer, newItem.guidStrId, newItem.guidStrIdLod1, newItem.guidStrIdLod2);
            }
        }
    }

    /// <summary>
    /// Rebinds oldRenderer instead of replacing it: bones come from the part's cached bone names
    /// mapped through BoneDic paths, and the mesh is copied directly only outside asset bundle
    /// mode.
    /// </summary>
    public void Change(SkinnedMeshRenderer oldRenderer, ActorRender newPartAR, SkinType skinType) {
        if (null == oldRenderer || null == newPartAR) {
            return;
        }

        Singleton<MaterialMgr>.Instance.ResumeSharedMaterials(oldRenderer);
        // Outside asset bundle builds the new part's own renderer supplies the mesh.
        bool useIndividualMesh = !SystemInfos.GetIsAssetBundle();
        SkinnedMeshRenderer individualNewRenderer = null;

        if (useIndividualMesh) //编辑器下使用 prefab暴露优化
        {
            individualNewRenderer = newPartAR.GetComponentInChildren<SkinnedMeshRenderer>();
        }

        int bonesLength = 0;

        if (null != newPartAR.meshAttach) {
            MeshAttach.MeshItem newItem = newPartAR.meshAttach.GetMeshItem(oldRenderer);
        } else {
            // Stops before any bone or material change when the new mesh is missing.
            if (null != individualNewRenderer && individualNewRenderer.sharedMesh == null) {
                Debug.LogError("资源异常！模型没有网格数据！  " + individualNewRenderer.name);
                return;
            }
        }

        List<string> partBoneNameList = null;

        if (newPartAR != null) {
            // Cached per part name and slot, so the first ActorRender seen for a name decides its
            // bone list.
            partBoneNameList = GetPartBoneNameArray(newPartAR.name.Replace("(Clone)", ""), skinType, newPartAR);

            if (partBoneNameList != null) {
                bonesLength = partBoneNameList.Count;
            }
        }

        // Example: 40 names give a 100-slot array with at most the first 40 filled, while 150
        // names give a new 150-slot array.
        Transform[] useBonesArray = GetUseBonesArray(bonesLength);

        if (partBoneNameList != null) {
            for (int i = 0; i < partBoneNameList.Count; i++) {
                // A name missing from BoneDic leaves a null slot, which keeps indices aligned with
                // the part's bone list.
                if (BoneDic.ContainsKey(partBoneNameList[i]) && i < useBonesArray.Length) {
                    useBonesArray[i] = transform.Find(BoneDic[partBoneNameList[i]]);
                }
            }
        }

        ActorRender hostAR = gameObject.GetComponent<ActorRender>();
        // Must come before ReleaseUseBonesArray below, which nulls every slot of this array.
        oldRenderer.bones = useBonesArray;

        //独立编辑器下才进行Mesh更新，否则使用BundleLoader的Mesh暴露功能
        if (useIndividualMesh) {
            oldRenderer.sharedMesh = individualNewRenderer.sharedMesh;
        } else {
            RendererVisibles.SetForceRenderingOff(oldRenderer, true, RendererVisibles.RenderingReason.IndividualMesh); //部分蒙皮开启裁剪时老换装方案会报错
        }

        ReleaseUseBonesArray(useBonesArray);

        // Materials come from the first render item: material ids in asset bundle mode, material
        // objects otherwise.
        if (hostAR != null && newPartAR != null) {
            if (newPartAR.renderList.Count > 0) {
                ActorRender.RenderItem item = newPartAR.renderList[0];

                if (SystemInfos.GetIsAssetBundle())
                {
                    hostAR.ChangeRenderMaterial(oldRenderer, item.pbrMaterialId, item.uiMaterialId);
                } else {
                    hostAR.ChangeRenderMaterial(oldRenderer, item.pbrMaterial, item.uiMaterial);
                }
            } else {
                WebGLLogs.LogError(WebGLLogType.Bundle, string.Format("时装部位的renderList为空，请检查资源{0}的Actor Render组件", newPartAR.gameObject.name));
            }
        }
    }

    /// <summary>
    /// Requests up to 100 get a pooled or new 100-slot array; longer requests get an exact-size
    /// array that is never pooled.
    /// </summary>
    private static Transform[] GetUseBonesArray(int len) {
        if (len > 100) {
            return new Transform[len];
        }

        if (useBonesPool.Count > 0) {
            Transform[] bones = useBonesPool[useBonesPool.Count - 1];
            useBonesPool.RemoveAt(useBonesPool.Count - 1);

            return bones;
        }

        return new Transform[100];
    }

    /// <summary>
    /// Clears every slot so that a pooled array holds no transforms from an earlier model.
    /// </summary>
    private static void ReleaseUseBonesArray(Transform[] array) {
        if (array.Length > 100) {
            return;
        }

        for (int i = 0; i < array.Length; i++) {
            array[i] = null;
        }

        useBonesPool.Add(array);
    }

    /// <summary>
    /// Drops all pooled arrays; later requests allocate new ones.
    /// </summary>
    public static void ClearBoneArray() {
        if (useBonesPool != null) {
            useBonesPool.Clear();
        }
    }

    /// <summary>
    /// Maps a root name to that model's bone-name-to-path map, shared by all instances.
    /// </summary>
    private static Dictionary<string, Dictionary<string, string>> initialDic = new Dictionary<string, Dictionary<string, string>>();

    // 获取初始的骨骼字典
    public static Dictionary<string, string> TryGetInitialBoneDic(string key, Transform tf) {
        if (initialDic.ContainsKey(key)) {
            return initialDic[key];
        }

        System.Text.StringBuilder sb = new System.Text.StringBuilder("");
        TryBuildNodeDicPath(tf, sb, key, true);

        return initialDic[key];
    }

    // 遍历获取树形骨骼信息
    public static void TryBuildNodeDicPath(Transform root, System.Text.StringBuilder path, string rootKey, bool isFirst) {
        // Each call copies the incoming path, so siblings extend their parent's path and not one
        // another's.
        System.Text.StringBuilder stack2Str = new System.Text.StringBuilder(path.ToString());
        if (root != null) {
            int c = root.childCount;
            if (c > 0) {
                // The root itself is skipped, which makes paths relative to it as transform.Find
                // expects, e.g. root Hero with child Bip001 and grandchild Spine caches Bip001 as
                // "Bip001" and Spine as "Bip001/Spine".
                if (!isFirst) {
                    if (stack2Str.ToString() != "") {
                        stack2Str.Append("/");
                    }
                    stack2Str.Append(root.name);
                    CacheBone(rootKey, root.name, stack2Str.ToString());
                }

                // Depth-first in child order; when names repeat, CacheBone keeps the path visited
                // first.
                for (int i = 0; i < c; i++) {
                    TryBuildNodeDicPath(root.GetChild(i), stack2Str, rootKey, false);
                }

                return;
            }

            // Leaf nodes are appended and cached the same way as inner nodes.
            if (!isFirst) {
                if (stack2Str.ToString() != "") {
                    stack2Str.Append("/");
                }
                stack2Str.Append(root.name);
                CacheBone(rootKey, root.name, stack2Str.ToString());
            }
        }
    }

    // 缓存骨骼
    public static void CacheBone(string rootKey, string name, string path) {
        // A node named like the root key is never cached.
        if (rootKey == name) {
            return;
        }

        if (!initialDic.TryGetValue(rootKey, out Dictionary<string, string> dic)) {
            dic = new Dictionary<string, string>();
            dic.Add(name, path);
            initialDic.Add(rootKey, dic);
            return;
        }

        // Keeps the first path for a name and ignores later duplicates.
        if (!dic.ContainsKey(name)) {
            dic.Add(name, path);
        }
    }

    /// <summary>
    /// Static; the next TryGetInitialBoneDic call for a key rebuilds it, but live instances keep
    /// the map already stored in boneDic.
    /// </summary>
    public static void ClearCacheDic() {
        initialDic.Clear();
    }

    /// <summary>
    /// Values index ChangeSkinBone's id array and key the material attach items.
    /// </summary>
    public enum SkinType {
        Body = 0,
        Face = 1,
        Hair = 2
    }

    /// <summary>
    /// Part name to bone names, with one cache per slot.
    /// </summary>
    private static Dictionary<string, List<string>> bodyDic = new Dictionary<string, List<string>>();
    private static Dictionary<string, List<string>> faceDic = new Dictionary<string, List<string>>();
    private static Dictionary<string, List<string>> hairDic = new Dictionary<string, List<string>>();

    /// <summary>
    /// The first result for a key is stored even when null, so later calls return that null without
    /// asking the ActorRender again; other SkinType values give null.
    /// </summary>
    public static List<string> GetPartBoneNameArray(string key, SkinType partType, ActorRender newPartAR) {
        if (partType == SkinType.Body) {
            if (bodyDic.ContainsKey(key)) {
                return bodyDic[key];
            }

            bodyDic[key] = newPartAR.TryGetBonesNameList();
            return bodyDic[key];
        }

        if (partType == SkinType.Face) {
            if (faceDic.ContainsKey(key)) {
                return faceDic[key];
            }

            faceDic[key] = newPartAR.TryGetBonesNameList();
            return faceDic[key];
        }

        if (partType == SkinType.Hair) {
            if (hairDic.ContainsKey(key)) {
                return hairDic[key];
            }

            hairDic[key] = newPartAR.TryGetBonesNameList();
            return hairDic[key];
        }

        return null;
    }
}
