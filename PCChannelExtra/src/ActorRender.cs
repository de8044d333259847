/*
 * Drives how one actor's renderers look. Each renderList entry pairs a renderer with a PBR and a
 * UI material, and the material quality decides which one MaterialMgr installs as the renderer's
 * shared material. Gray and multi-color tints, occlusion, main-texture swaps and fade, dissolve
 * and blink effects then act on the per-renderer cloned materials, so UpdateSharedMaterial
 * re-applies occlusion and tints after each swap. In asset-bundle mode, renderers stay forced off
 * until the material and mesh attachments report they can render. The component reports Awake,
 * enable, disable and destroy to WebGLActors, and Update ticks effects and visibility each frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
[DisallowMultipleComponent]
public class ActorRender : MonoBehaviour, SrpEngine.WebGL.IActorRender
{
    /// <summary>
    /// One renderer and its two material choices. The id fields are resolved into the Material
    /// fields in Awake and by the id overload of ChangeRenderMaterial, and both ids are released in
    /// OnDestroy.
    /// </summary>
    [Serializable]
    public struct RenderItem
    {
        public Renderer renderer;
        public Material pbrMaterial;
        public int pbrMaterialId;
        public Material uiMaterial;
        public int uiMaterialId;
    }

    [LuaInterface.NoToLua]
    public List<RenderItem> renderList = new List<RenderItem>();
    [LuaInterface.NoToLua]
    public GameObject[] nodeArray;
    [LuaInterface.NoToLua]
    public SrpEngine.WebGL.MaterialAttach materialAttach;
    [LuaInterface.NoToLua]
    public SrpEngine.WebGL.MeshAttach meshAttach;

    //是否投射阴影
    private bool isCastShadow = false;
    //是否禁用所有挂接的特效
    private bool isDisableAllAttachEffect = false;
    //是否灰色
    private bool isGray = false;
    //是否改变颜色（全部）
    private bool isMultiColor = false;
    /// <summary>
    /// Tint sent as the _PostEffectParam vector while multi-color is on. Awake sets it to opaque
    /// white.
    /// </summary>
    private Color multiColor;
    /// <summary>
    /// Set by SetMainTexture and cleared by ResetMainTexture, which returns early while it is
    /// false.
    /// </summary>
    private bool isChangeMainTex;
    //记录材质对应的原始main texture
    private Dictionary<Renderer, Texture> mainDir;
    //记录自己身上所有挂接的特效
    private Game.GameObjectAttach[] allAttachEffects;
    // 一些渲染
    private List<IActorRenderEffect> rendEffects;
    private MeshRenderer[] meshRenderers;
    private bool postEffectIsEnable = false;
    /// <summary>
    /// Last type sent to SetPostEffect (1 gray, 2 multi-color). Together with postEffectIsEnable
    /// and postEffectParam, it lets a repeated identical call return early.
    /// </summary>
    private int postEffectType;
    /// <summary>
    /// Shared materials currently installed by UpdateSharedMaterial. UpdateMatVisibility keeps
    /// renderers forced off until each of them reports it can render.
    /// </summary>
    private HashSet<Material> orignalMaterialSet = new HashSet<Material>();
    private bool isMainRole = false;
    private List<string> bonesNameList;
    private bool isNeedCalcMatRenderering; // 是否需要计算材质的可视性
    private bool isNeedCalcMeshRenderering; // 是否需要计算网格的可视性
    private Dictionary<string, GameObject> nodeDic;

    private int meshLodLevel = 0;
    private int materialLodLevel = 0;

    /// <summary>
    /// -1 means no quality has been chosen yet, and Update then requests quality 0.
    /// </summary>
    private int materialQuality = -1;
    /// <summary>
    /// Last level passed to SetIsDisableAllAttachEffects, used in its change check.
    /// </summary>
    private int effectQualityLevel = -1;
    /// <summary>
    /// At most one occlusion material is applied at a time.
    /// </summary>
    private Material occlusionMat;
    private Vector4 postEffectParam = Vector4.zero;

    private ActorAnimController m_actorAnimController = null;

    /// <summary>
    /// Lazy caches built from renderList on first request and not rebuilt afterwards.
    /// </summary>
    private Renderer[] renderers;
    private SkinnedMeshRenderer[] skinneMeshRenderers;
    /// <summary>
    /// Last value forwarded by TrySetForceRenderingOff, whatever reason came with it.
    /// </summary>
    private bool forceRenderingOff;


    void Awake()
    {
        multiColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        // Builds the MeshRenderer cache here, so it reflects renderList as it stands when Awake
        // runs.
        meshRenderers = GetMeshRenderers();
        if (SrpEngine.SystemInfos.GetIsAssetBundle())
        {
            for (int i = 0; i < renderList.Count; i++)
            {
                RenderItem item = renderList[i];
                // Ids become shared material references only when running from asset bundles. Each
                // reference acquired here is released in OnDestroy.
                item.pbrMaterial = SrpEngine.WebGL.MaterialDatas.GetSharedMaterial(item.pbrMaterialId);
                item.uiMaterial = SrpEngine.WebGL.MaterialDatas.GetSharedMaterial(item.uiMaterialId);
                // RenderItem is a struct, so the edited copy must be written back into the list or
                // the change is lost.
                renderList[i] = item;
                SrpEngine.WebGL.Renderers.Add(item.renderer, SrpEngine.WebGL.Renderers.RendererTag.Aa);
            }
        }
        SrpEngine.WebGL.WebGLActors.AddActor(this);
    }


    void OnDestroy()
    {
        // WebGLActors is told first. Then every renderer is unregistered and both material ids of
        // each entry are released, before the actor is removed.
        SrpEngine.WebGL.WebGLActors.OnDestroy(this);
        for (int i = 0; i < renderList.Count; i++)
        {
            RenderItem item = renderList[i];
            SrpEngine.WebGL.RendererVisibles.UnRegister(item.renderer);
            SrpEngine.WebGL.MaterialDatas.ReleaseSharedMaterial(item.pbrMaterialId);
            SrpEngine.WebGL.MaterialDatas.ReleaseSharedMaterial(item.uiMaterialId);
            SrpEngine.WebGL.Renderers.Remove(item.renderer);
        }
        SrpEngine.WebGL.WebGLActors.RemoveActor(this);
    }


    /// <summary>
    /// Returns the component to its default look. Quality goes back to -1 so the next Update asks
    /// for 0 again; shadows, attach-effect suppression, tints and effects are turned off; original
    /// main textures are restored; occlusion is removed.
    /// </summary>
    public void Clear()
    {
        SetMaterialQuality(-1);
        SetIsCastShadow(false);
        SetIsDisableAllAttachEffects(false);
        SetIsMultiColor(false, Color.white);
        SetIsGray(false);
        StopAllRenderEffects();
        SetPostEffect(false, 0, Vector4.zero);
        ResetMainTexture();
        SetIsMainRole(false);
        RemoveOcclusion();
        // Emptied after the calls above, so UpdateMatVisibility has nothing to wait for until a
        // quality is applied again.
        orignalMaterialSet.Clear();
        if (null != actorAnimController)
        {
            actorAnimController.Clear();
        }
    }

    /// <summary>
    /// Looked up lazily with GetComponent. While no controller is found, the lookup repeats on
    /// every access, and callers treat null as having no controller.
    /// </summary>
    [LuaInterface.NoToLua]
    public ActorAnimController actorAnimController
    {
        get
        {
            if (null == m_actorAnimController)
            {
                m_actorAnimController = GetComponent<ActorAnimController>();
            }
            return m_actorAnimController;
        }
    }

    /// <summary>
    /// Copies each entry's renderer, null ones included, into a cached array in renderList order.
    /// Three entries give a length-three array.
    /// </summary>
    public Renderer[] GetRenderers()
    {
        if (null != renderers)
        {
            return renderers;
        }
        int renderCount = renderList.Count;
        renderers = new Renderer[renderCount];
        for (int i = 0; i < renderCount; i++)
        {
            renderers[i] = renderList[i].renderer;
        }
        return renderers;
    }

    /// <summary>
    /// A first pass counts MeshRenderer entries to size the array exactly, and a second pass fills
    /// it. Entries [MeshRenderer, SkinnedMeshRenderer, MeshRenderer] give length 2. The array is
    /// cached after the first call.
    /// </summary>
    public MeshRenderer[] GetMeshRenderers()
    {
        if (null != meshRenderers)
        {
            return meshRenderers;
        }
        int renderCount = renderList.Count;
        int meshRendererCount = 0;
        for (int i = 0; i < renderCount; i++)
        {
            MeshRenderer meshRenderer = renderList[i].renderer as MeshRenderer;
            if (null != meshRenderer)
            {
                meshRendererCount++;
            }
        }

        meshRenderers = new MeshRenderer[meshRendererCount];
        meshRendererCount = 0;
        for (int i = 0; i < renderCount; i++)
        {
            MeshRenderer meshRenderer = renderList[i].renderer as MeshRenderer;
            if (null != meshRenderer)
            {
                meshRenderers[meshRendererCount++] = meshRenderer;
            }
        }

        return meshRenderers;
    }

    /// <summary>
    /// Collects GameObjectAttach components under this object once; children added later are not
    /// picked up.
    /// </summary>
    private Game.GameObjectAttach[] GetAllAttachEffects()
    {
        if (null != allAttachEffects)
        {
            return allAttachEffects;
        }
        allAttachEffects = GetComponentsInChildren<Game.GameObjectAttach>();
        return allAttachEffects;
    }

    /// <summary>
    /// Uses the same two-pass count-and-fill as GetMeshRenderers, keeping only SkinnedMeshRenderer
    /// entries, and caches the result after the first call.
    /// </summary>
    public SkinnedMeshRenderer[] GetSkinnedMeshRenderers()
    {
        if (null != skinneMeshRenderers)
        {
            return skinneMeshRenderers;
        }
        int renderCount = renderList.Count;
        int skinnedMeshRendererCount = 0;
        for (int i = 0; i < renderCount; i++)
        {
            SkinnedMeshRenderer skinnedMeshRenderer = renderList[i].renderer as SkinnedMeshRenderer;
            if (null != skinnedMeshRenderer)
            {
                skinnedMeshRendererCount++;
            }
        }

        skinneMeshRenderers = new SkinnedMeshRenderer[skinnedMeshRendererCount];
        skinnedMeshRendererCount = 0;
        for (int i = 0; i < renderCount; i++)
        {
            SkinnedMeshRenderer skinnedMeshRenderer = renderList[i].renderer as SkinnedMeshRenderer;
            if (null != skinnedMeshRenderer)
            {
                skinneMeshRenderers[skinnedMeshRendererCount++] = skinnedMeshRenderer;
            }
        }

        return skinneMeshRenderers;
    }



    void OnEnable()
    {
        // In asset-bundle mode, each enable re-arms both visibility checks and restores mesh LOD
        // if a level above 0 was requested. It then evaluates visibility at once, so renderers are
        // gated before the first Update.
        if (SrpEngine.SystemInfos.GetIsAssetBundle())
        {
            isNeedCalcMatRenderering = true;
            isNeedCalcMeshRenderering = true;
            if (meshLodLevel > 0 && null != meshAttach)
            {
                meshAttach.SetMemoryTag(SrpEngine.WebGL.WebGLMemory.MemoryTag.GcActor);
                meshAttach.TryDynamicEnable(meshLodLevel);
            }
            UpdateAttachVisibility();
        }

        SrpEngine.WebGL.WebGLActors.OnEnable(this);
    }

    void OnDisable()
    {
        SrpEngine.WebGL.WebGLActors.OnDisable(this);
    }

    //非活动状态不能update
    void Update()
    {
        // Ticks each render effect created so far, every frame.
        UpdateAllRenderEffects();
        // -1 is present both at start and after Clear. Asking for 0 here installs the PBR
        // materials on the first active frame.
        if (materialQuality == -1)
        {
            SetMaterialQuality(0);
        }

        UpdateAttachVisibility();
    }

    /// <summary>
    /// Ignores null and ignores a second occlusion material while one is set. MaterialMgr adds the
    /// material to each renderer. Then every cloned material except the last, whose render queue is
    /// below AlphaTest (2450), moves to Geometry+2 (2002). A queue of 2000 becomes 2002, while 2450
    /// or 3000 is left alone.
    /// </summary>
    public void AddOcclusion(Material material)
    {
        if (null != occlusionMat || null == material)
        {
            return;
        }
        occlusionMat = material;
        var renderers = GetRenderers();
        foreach (var renderer in renderers)
        {
            MaterialMgr.Instance.TryAddSharedMaterial(renderer, material);
            var materials = MaterialMgr.Instance.TryGetClonedMaterials(renderer);
            for (int i = 0; i < materials.Length - 1; i++)
            {
                if (materials[i].renderQueue < (int)UnityEngine.Rendering.RenderQueue.AlphaTest)
                {
                    materials[i].renderQueue = (int)UnityEngine.Rendering.RenderQueue.Geometry + 2;
                }
            }
        }
    }

    /// <summary>
    /// Removes the stored occlusion material from every renderer and forgets it, so AddOcclusion
    /// accepts a new one.
    /// </summary>
    public void RemoveOcclusion()
    {
        if (null == occlusionMat)
        {
            return;
        }
        var renderers = GetRenderers();
        foreach (var renderer in renderers)
        {
            MaterialMgr.Instance.TryRemoveSharedMaterial(renderer, occlusionMat);
        }
        occlusionMat = null;
    }

    public void SetIsUseLODCulling(bool useCulling, int lodLevelBias)
    {
        // Only forwards the culling choice to WebGLActors; nothing is kept on this component.
        SrpEngine.WebGL.WebGLActors.SetIsUseLODCulling(this, useCulling, lodLevelBias);
    }

    /// <summary>
    /// Stores the level, which OnEnable reuses, and enables mesh LOD at once when a mesh attachment
    /// exists.
    /// </summary>
    public void SetUseMeshLODLevel(int meshLodLevel)
    {
        this.meshLodLevel = meshLodLevel;
        if (null != meshAttach)
        {
            meshAttach.SetMemoryTag(SrpEngine.WebGL.WebGLMemory.MemoryTag.GcActor);
            meshAttach.TryDynamicEnable(this.meshLodLevel);
        }
    }

    /// <summary>
    /// Only stored. UpdateSharedMaterial reads it to pass the LOD flag (level above 0) to
    /// EnableMaterial.
    /// </summary>
    public void SetUseMaterialLODLevel(int materialLodLevel)
    {
        this.materialLodLevel = materialLodLevel;
    }

    /// <summary>
    /// Acts only when the value changes. The value is always stored, but materials are swapped only
    /// for values within the ChangeSkin PBR..LOW range.
    /// </summary>
    public void SetMaterialQuality(int materialQuality)
    {
        if (this.materialQuality != materialQuality)
        {
            this.materialQuality = materialQuality;
            if (materialQuality >= ChangeSkin.MATERIAL_QUALITY_PBR && materialQuality <= ChangeSkin.MATERIAL_QUALITY_LOW)
            {
                UpdateSharedMaterial();
            }
        }
    }

    /// <summary>
    /// Picks each renderer's material from materialQuality: 1 selects uiMaterial, and 0, 2 and 3
    /// select pbrMaterial, each also enabling the renderer. Any other quality, or a null pick,
    /// falls back to pbrMaterial and then uiMaterial; quality 1 with no uiMaterial uses
    /// pbrMaterial. The old shared material is disabled in the attachment, then the new one is
    /// enabled and installed.
    /// </summary>
    private void UpdateSharedMaterial()
    {
        bool isSetSharedMat = false;
        for (int i = 0; i < renderList.Count; i++)
        {
            RenderItem item = renderList[i];
            if (null == item.renderer)
            {
                continue;
            }
            Material orignalMat = MaterialMgr.Instance.GetSharedMaterial(item.renderer);
            Material newMat = null;
            if (materialQuality == 0)
            {
                item.renderer.enabled = true;
                newMat = item.pbrMaterial;
            }
            else if (materialQuality == 1)
            {
                item.renderer.enabled = true;
                newMat = item.uiMaterial;
            }
            else if (materialQuality == 2)
            {
                item.renderer.enabled = true;
                newMat = item.pbrMaterial;
            }
            else if (materialQuality == 3)
            {
                item.renderer.enabled = true;
                newMat = item.pbrMaterial;
            }
            if (null == newMat && null != item.pbrMaterial)
            {
                newMat = item.pbrMaterial;
            }
            else if (null == newMat && null != item.pbrMaterial)
            {
                newMat = item.pbrMaterial;
            }
            else if (null == newMat && null != item.pbrMaterial)
            {
                newMat = item.pbrMaterial;
            }
            else if (null == newMat && null != item.uiMaterial)
            {
                newMat = item.uiMaterial;
            }

            //非常奇怪的Unity自动合批Bug
            if (null != materialAttach && null != orignalMat)
            {
                materialAttach.DisableMaterial(orignalMat, SrpEngine.WebGL.MaterialAttach.EnableTriggerFlag.QualityMode);
            }

            if (null != newMat)
            {
                // Keeps the set in step with what is installed, so the visibility check waits on
                // the new material and not on the replaced one.
                orignalMaterialSet.Remove(orignalMat);
                orignalMaterialSet.Add(newMat);
                if (null != materialAttach)
                {
                    materialAttach.SetMemoryTag(SrpEngine.WebGL.WebGLMemory.MemoryTag.GcMet);
                    materialAttach.EnableMaterial(newMat, SrpEngine.WebGL.MaterialAttach.EnableTriggerFlag.QualityMode, materialLodLevel > 0);
                }
                else
                {
                    SrpEngine.WebGL.WebGLLogs.LogError(SrpEngine.WebGL.WebGLLogType.Actor, string.Format("[ActoRenderer] UpdateSharedMaterial, 不存在materialAttach, {0}", gameObject.name));
                }
                // Makes the next UpdateMatVisibility re-check until the new material can render.
                isNeedCalcMatRenderering = true;
                MaterialMgr.Instance.SetSharedMaterial(item.renderer, newMat);
                isSetSharedMat = true;
            }
        }

        if (isSetSharedMat)
        {
            // Reset the cached effect type so SetPostEffect applies to the new cloned materials.
            postEffectType = 0;
            // Occlusion is removed and added again so it lands on the new materials. The local
            // copy is needed because RemoveOcclusion clears the field.
            if (null != occlusionMat)
            {
                Material occMat = occlusionMat;
                RemoveOcclusion();
                AddOcclusion(occMat);
            }
            // Re-applied after the type reset so SetPostEffect does not take its early return.
            // When both tints are on, multi-color runs last and leaves postEffectType at 2.
            if (isGray)
            {
                UpdateGray();
            }
            if (isMultiColor)
            {
                UpdateMultiColor();
            }
        }
    }

    /// <summary>
    /// Returns early when all three values match the last call. Type 1 maps to the NormalGray
    /// keyword and 2 to MultiColor. Enabling turns the keyword on and sets _PostEffectParam on each
    /// renderer's cloned material, and disabling turns that keyword off. Any other type, such as 0
    /// from Clear, turns both keywords off.
    /// </summary>
    public void SetPostEffect(bool isEnable, int postEffectType, Vector4 postEffectParam)
    {
        if (postEffectIsEnable == isEnable && this.postEffectType == postEffectType && this.postEffectParam == postEffectParam)
        {
            return;
        }
        postEffectIsEnable = isEnable;
        this.postEffectType = postEffectType;
        this.postEffectParam = postEffectParam;
        string keyWord = "";
        if (postEffectType == 1)
        {
            keyWord = "NormalGray";
        }
        else if (postEffectType == 2)
        {
            keyWord = "MultiColor";
        }
        for (int i = 0; i < renderList.Count; i++)
        {
            RenderItem item = renderList[i];
            if (null == item.renderer)
            {
                continue;
            }
            Material mat = MaterialMgr.Instance.GetClonedMaterial(item.renderer);
            if (null == mat)
            {
                continue;
            }
            if (!string.IsNullOrEmpty(keyWord))
            {
                if (isEnable)
                {
                    OptimizeShaderKeywordAsset.EnableKeyword(mat, keyWord, true);
                    mat.SetVector("_PostEffectParam", postEffectParam);
                }
                else if (!isEnable)
                {
                    OptimizeShaderKeywordAsset.DisableKeyword(mat, keyWord);
                }
            }
            else
            {
                OptimizeShaderKeywordAsset.DisableKeyword(mat, "NormalGray");
                OptimizeShaderKeywordAsset.DisableKeyword(mat, "MultiColor");
            }
        }
    }

    public void SetIsGray(bool isGray)
    {
        if (this.isGray != isGray)
        {
            this.isGray = isGray;
            UpdateGray();
        }
    }

    private void UpdateGray()
    {
        // Gray uses type 1 with a zero parameter.
        SetPostEffect(isGray, 1, Vector4.zero);
    }

    public void SetIsMultiColor(bool isMultiColor, Color color)
    {
        if (this.isMultiColor != isMultiColor || multiColor != color)
        {
            this.isMultiColor = isMultiColor;
            multiColor = color;
            UpdateMultiColor();
        }
    }

    private void UpdateMultiColor()
    {
        // Multi-color uses type 2 and passes the color as the (r, g, b, a) parameter vector.
        SetPostEffect(isMultiColor, 2, multiColor);
    }

    /// <summary>
    /// Toggles shadow casting and the renderingLayerMask bit of value 4 together on every non-null
    /// renderer. A mask of 1 becomes 5 when turned on and returns to 1 when turned off.
    /// </summary>
    public void SetIsCastShadow(bool isCastShadow)
    {
        if (this.isCastShadow == isCastShadow)
        {
            return;
        }
        this.isCastShadow = isCastShadow;
        for (int i = 0; i < renderList.Count; i++)
        {
            Renderer render = renderList[i].renderer;
            if (null == render)
            {
                continue;
            }
            render.shadowCastingMode = isCastShadow ? UnityEngine.Rendering.ShadowCastingMode.On : UnityEngine.Rendering.ShadowCastingMode.Off;
            if (isCastShadow)
            {
                render.renderingLayerMask |= 4u;
            }
            else
            {
                render.renderingLayerMask &= ~4u;
            }
        }
    }

    public void SetSkinQuality(SkinQuality skinQuality)
    {
        // Uses the cached SkinnedMeshRenderer array and skips destroyed entries.
        SkinnedMeshRenderer[] skinnedMeshRenderers = GetSkinnedMeshRenderers();
        foreach (var skinnedMeshRenderer in skinnedMeshRenderers)
        {
            if (null == skinnedMeshRenderer)
            {
                continue;
            }
            skinnedMeshRenderer.quality = skinQuality;
        }
    }

    // 设置动画机是否在UI框里面
    public void SetAnimatorIsInUI(bool isUI)
    {
        if (null != actorAnimController)
        {
            actorAnimController.SetIsInUI(isUI);
        }
    }

    public void SetAnimatorIsAlwaysAnimate(bool isAlwaysAnimate)
    {
        if (null != actorAnimController)
        {
            actorAnimController.SetAnimatorIsAlwaysAnimate(isAlwaysAnimate);
        }
    }

    // 设置关闭挂接特效
    public void SetIsDisableAllAttachEffects(bool isDisableAllAttachEffect, int effectQualityLevel = -1)
    {
        // Re-applies only when the flag or the level changed. Calling (true, 2) after (true, -1)
        // still pushes to every attachment.
        if (this.isDisableAllAttachEffect == isDisableAllAttachEffect && this.effectQualityLevel == effectQualityLevel)
        {
            return;
        }
        this.isDisableAllAttachEffect = isDisableAllAttachEffect;
        this.effectQualityLevel = effectQualityLevel;
        // Fills the same cache as GetAllAttachEffects, which is collected once.
        if (null == allAttachEffects)
        {
            allAttachEffects = GetComponentsInChildren<Game.GameObjectAttach>();
        }
        for (int i = 0; i < allAttachEffects.Length; i++)
        {
            if (null != allAttachEffects[i])
            {
                allAttachEffects[i].SetIsSceneOptimize(isDisableAllAttachEffect, effectQualityLevel);
            }
        }
    }

    private void UpdateAllRenderEffects()
    {
        // Nothing happens before the first Play call creates the effect list.
        if (null != rendEffects)
        {
            for (int i = 0; i < rendEffects.Count; i++)
            {
                rendEffects[i].UpdateEffect();
            }
        }
    }

    public void UpdateAttachVisibility()
    {
        // Only asset-bundle builds gate rendering on attachment readiness; otherwise this does
        // nothing.
        if (SrpEngine.SystemInfos.GetIsAssetBundle())
        {
            UpdateMatVisibility();
            UpdateMeshVisibility();
        }
    }

    /// <summary>
    /// Skips work once a check has passed, until something re-arms isNeedCalcMatRenderering. If any
    /// tracked material cannot render yet, every renderer is forced off under the ForceOffMat
    /// reason. Once all can, the flag clears and the renderers are released. An empty set counts as
    /// renderable.
    /// </summary>
    private void UpdateMatVisibility()
    {
        if (!isNeedCalcMatRenderering || null == materialAttach)
        {
            return;
        }
        bool isMatCanRender = true;
        foreach (var orignalMat in orignalMaterialSet)
        {
            if (!materialAttach.IsMaterialCanRendering(orignalMat))
            {
                isMatCanRender = false;
                break;
            }
        }
        if (isMatCanRender)
        {
            isNeedCalcMatRenderering = false;
        }
        for (int i = 0; i < renderList.Count; i++)
        {
            SrpEngine.WebGL.RendererVisibles.SetForceRenderingOff(renderList[i].renderer, !isMatCanRender, SrpEngine.WebGL.RendererVisibles.RenderingReason.ForceOffMat);
        }
    }

    /// <summary>
    /// Same pattern as UpdateMatVisibility, using the mesh attachment's single readiness check and
    /// the ForceOffMesh reason.
    /// </summary>
    private void UpdateMeshVisibility()
    {
        if (!isNeedCalcMeshRenderering || null == meshAttach)
        {
            return;
        }
        bool isMeshCanRender = meshAttach.IsCanRendering();
        if (isMeshCanRender)
        {
            isNeedCalcMeshRenderering = false;
        }
        for (int i = 0; i < renderList.Count; i++)
        {
            SrpEngine.WebGL.RendererVisibles.SetForceRenderingOff(renderList[i].renderer, !isMeshCanRender, SrpEngine.WebGL.RendererVisibles.RenderingReason.ForceOffMesh);
        }
    }

    /// <summary>
    /// Swaps the main texture on each renderer's cloned material. Only the first original texture
    /// per renderer is recorded, so after repeated calls ResetMainTexture still restores the
    /// texture from before the first swap.
    /// </summary>
    public void SetMainTexture(Texture tex)
    {
        if (null == mainDir)
        {
            mainDir = new Dictionary<Renderer, Texture>();
        }
        for (int i = 0; i < renderList.Count; i++)
        {
            RenderItem item = renderList[i];
            if (null != item.renderer)
            {
                Material mat = MaterialMgr.Instance.GetClonedMaterial(item.renderer);
                if (null != mat)
                {
                    if (!mainDir.ContainsKey(item.renderer))
                        mainDir.Add(item.renderer, mat.mainTexture);
                    isChangeMainTex = true;
                    mat.mainTexture = tex;
                }
            }
        }
    }

    // 还原当前mainTexture
    public void ResetMainTexture()
    {
        if (null == mainDir || !isChangeMainTex)
        {
            return;
        }

        // Restores through each renderer's material property and writes only when the texture
        // differs. The record is then cleared, so the next SetMainTexture captures fresh
        // originals.
        foreach (var item in mainDir)
        {
            if (null != item.Key && item.Key.material.mainTexture != item.Value)
            {
                item.Key.material.mainTexture = item.Value;
            }
        }

        isChangeMainTex = false;
        mainDir.Clear();
    }

    //停止当前正在播放ARenderEffect
    public void StopAllRenderEffects()
    {
        if (null != rendEffects)
        {
            for (int i = 0; i < rendEffects.Count; i++)
            {
                rendEffects[i].StopEffect();
            }
        }
    }

    /// <summary>
    /// Returns the single instance of the requested type, creating and storing it on first use.
    /// Each effect receives this component's renderList object itself, so later edits to entries
    /// are visible to it. An unknown type yields null and nothing is stored.
    /// </summary>
    IActorRenderEffect GetRenderEffect(ActoRenderEffectType effecType)
    {
        if (null == rendEffects)
        {
            rendEffects = new List<IActorRenderEffect>();
        }
        for (int i = 0; i < rendEffects.Count; i++)
        {
            if (effecType == rendEffects[i].GetEffectType())
            {
                return rendEffects[i];
            }
        }

        IActorRenderEffect effect = null;
        if (ActoRenderEffectType.FadeEffect == effecType)
        {
            effect = new ActorRenderFadeEffect(renderList);
        }
        else if (ActoRenderEffectType.DissolveEffect == effecType)
        {
            effect = new ActorRenderDissolveEffect(renderList);
        }
        else if (ActoRenderEffectType.BlinkEffect == effecType)
        {
            effect = new ActorRenderBlinkEffect(renderList);
        }

        if (null != effect)
            rendEffects.Add(effect);
        return effect;
    }

    public void PlayDissolveEffect(Texture texture)
    {
        // Reuses the one dissolve instance, sets its texture and then starts it.
        var effect = GetRenderEffect(ActoRenderEffectType.DissolveEffect) as ActorRenderDissolveEffect;
        effect.SetTexture(texture);
        effect.PlayEffect();
    }

    public void PlayFadeEffect(bool isFadeIn, float time, Action callback)
    {
        var effect = GetRenderEffect(ActoRenderEffectType.FadeEffect) as ActorRenderFadeEffect;
        effect.PlayEffect(isFadeIn, time, callback);
    }

    public void PlayBlinkEffect()
    {
        var effect = GetRenderEffect(ActoRenderEffectType.BlinkEffect) as ActorRenderBlinkEffect;
        effect.PlayEffect();
    }

    // 设置渲染材质
    public void ChangeRenderMaterial(Renderer targetRenderer, Material pbrMaterail, Material uiMaterial)
    {
        if (targetRenderer == null)
        {
            return;
        }
        // Every entry holding this renderer is updated, not just the first.
        for (int i = 0; i < renderList.Count; i++)
        {
            Renderer render = renderList[i].renderer;
            if (null != render && render == targetRenderer)
            {
                RenderItem item = renderList[i];
                item.pbrMaterial = pbrMaterail;
                item.uiMaterial = uiMaterial;
                renderList[i] = item;
            }
        }
        // Re-arms the mesh check and re-runs the material choice at the current quality; the id
        // overload ends the same way.
        isNeedCalcMeshRenderering = true;
        UpdateSharedMaterial();
    }

    /// <summary>
    /// Releases each matching entry's old ids before acquiring the new ones, so acquisitions stay
    /// paired with the releases in OnDestroy.
    /// </summary>
    public void ChangeRenderMaterial(Renderer targetRenderer, int pbrMaterailId, int uiMaterialId)
    {
        if (targetRenderer == null)
        {
            return;
        }
        for (int i = 0; i < renderList.Count; i++)
        {
            Renderer render = renderList[i].renderer;
            if (null != render && render == targetRenderer)
            {
                RenderItem item = renderList[i];
                SrpEngine.WebGL.MaterialDatas.ReleaseSharedMaterial(item.pbrMaterialId);
                SrpEngine.WebGL.MaterialDatas.ReleaseSharedMaterial(item.uiMaterialId);
                item.pbrMaterialId = pbrMaterailId;
                item.uiMaterialId = uiMaterialId;
                item.pbrMaterial = SrpEngine.WebGL.MaterialDatas.GetSharedMaterial(item.pbrMaterialId);
                item.uiMaterial = SrpEngine.WebGL.MaterialDatas.GetSharedMaterial(item.uiMaterialId);
                renderList[i] = item;
            }
        }
        isNeedCalcMeshRenderering = true;
        UpdateSharedMaterial();
    }

    public void SetIsMainRole(bool isMainRole)
    {
        // Only changes are forwarded to the animation controller.
        if (this.isMainRole != isMainRole)
        {
            this.isMainRole = isMainRole;
            if (null != actorAnimController)
            {
                actorAnimController.SetIsMainRole(isMainRole);
            }
        }
    }

    /// <summary>
    /// Without an animation controller the callback runs immediately; otherwise the controller
    /// receives it along with the clip and flag.
    /// </summary>
    public void PreActiveAnimationClip(string clipNameStr, bool isForceRenderingOff, Action action)
    {
        if (null == actorAnimController)
        {
            action();
            return;
        }
        actorAnimController.PreActiveClip(clipNameStr, isForceRenderingOff, action);
    }

    [LuaInterface.NoToLua]
    public void TrySetForceRenderingOff(bool value, SrpEngine.WebGL.RendererVisibles.RenderingReason renderingReason)
    {
        if (forceRenderingOff == value)
        {
            return;
        }
        forceRenderingOff = value;
        for (int i = 0; i < renderList.Count; i++)
        {
            SrpEngine.WebGL.RendererVisibles.SetForceRenderingOff(renderList[i].renderer, value, renderingReason);
        }
    }

    //----------------------------------------------
    // 动捕专用
    public List<string> TryGetBonesNameList()
    {
        // Built once from the first SkinnedMeshRenderer found on this object or its children. When
        // none exists, the empty list is cached and returned from then on.
        if (null == bonesNameList)
        {
            bonesNameList = new List<string>();

            SkinnedMeshRenderer smr = null;
            {
                smr = gameObject.GetComponentInChildren<SkinnedMeshRenderer>();
            }

            if (smr != null)
            {
                var arr = smr.bones;
                for (int i = 0; i < arr.Length; ++i)
                {
                    bonesNameList.Add(arr[i].name);
                }
            }

        }

        return bonesNameList;
    }

    /// <summary>
    /// Looks up a node by GameObject name in a dictionary built on first use; unknown names return
    /// null.
    /// </summary>
    [LuaInterface.NoToLua]
    public GameObject FindNode(string name)
    {
        TryInitNodeDic();
        GameObject node;
        if (nodeDic.TryGetValue(name, out node))
        {
            return node;
        }

        return null;
    }

    /// <summary>
    /// Converts a pooled string id to its string, then searches by name.
    /// </summary>
    public GameObject FindNode(int nameStrId)
    {
        return FindNode(SrpEngine.WebGL.StringPool.IdToLuaString(nameStrId));
    }

    /// <summary>
    /// Built once from nodeArray. Null entries are skipped, and for duplicate names the first node
    /// wins. A null nodeArray leaves the dictionary empty, so every lookup returns null.
    /// </summary>
    void TryInitNodeDic()
    {
        if (null != nodeDic)
        {
            return;
        }

        nodeDic = new System.Collections.Generic.Dictionary<string, GameObject>();
        if (nodeArray == null)
        {
            return;
        }
        for (int i = 0; i < nodeArray.Length; ++i)
        {
            GameObject node = nodeArray[i];
            if (node != null)
            {
                nodeDic.TryAdd(node.name, node);
            }
        }
    }

    /// <summary>
    /// Hands out both attachments as they are; either may be null.
    /// </summary>
    [LuaInterface.NoToLua]
    public void GetAttach(out SrpEngine.WebGL.MeshAttach meshAttach, out SrpEngine.WebGL.MaterialAttach materialAttach)
    {
        meshAttach = this.meshAttach;
        materialAttach = this.materialAttach;
    }

    [LuaInterface.NoToLua]
    public GameObject GetGameObject()
    {
        return gameObject;
    }

    /// <summary>
    /// Multiplies each renderer's bounds extents by its transform's lossy scale, axis by axis, and
    /// keeps the vector with the largest squared length. Extents (1, 2, 1) at scale 2 give (2, 4,
    /// 2), squared length 24. Returns zero when no renderer is present.
    /// </summary>
    [LuaInterface.NoToLua]
    public Vector3 GetBoundExtents()
    {
        float extendMaxSqrMagnitude = 0.0f;
        Vector3 extendMax = Vector3.zero;
        for (int i = 0; i < renderList.Count; i++)
        {
            RenderItem item = renderList[i];
            if (null == item.renderer)
            {
                continue;
            }
            Vector3 extend = item.renderer.bounds.extents;
            Vector3 lossyScale = item.renderer.transform.lossyScale;
            extend = new Vector3(extend.x * lossyScale.x, extend.y * lossyScale.y, extend.z * lossyScale.z);
            float sqrMagnitude = extend.sqrMagnitude;
            if (sqrMagnitude > extendMaxSqrMagnitude)
            {
                extendMaxSqrMagnitude = sqrMagnitude;
                extendMax = extend;
            }
        }
        return extendMax;
    }
}
