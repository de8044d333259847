/*
 * Base drawing component that keeps a pooled mesh, a material, a texture and a raycaster
 * registration in step with its node, rebuilding each only when it is marked dirty. OnEntityAwake
 * takes a mesh, sets default material and white texture, and marks everything dirty, so the first
 * OnRender pushes all of it to the node's CanvasRenderer. Each OnRender folds node flags into the
 * local dirty flags, rebuilds the mesh and material through overridable steps, re-registers with
 * the canvas raycaster and then sets culling. OnEntityDestroy returns the mesh and drops any
 * stencil material and raycaster registration.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using static SrpEngine.WebGL.RGUICore;

namespace SrpEngine.WebGL
{
    public class RGUIGraphic : RGUICom
    {
        // 是否支持遮罩
        protected bool maskable = false;

        // 是否支持遮罩模板
        protected bool maskStencilable = false;

        // 是否支持射线检测
        protected bool raycastTarget;

        // 组件内部变量: 颜色
        protected Color color;

        // 组件内部变量: 材质
        protected Material material = null;

        // 组件内部变量: 贴图
        protected Texture texture = null;

        // 组件内部变量: 网格
        protected Mesh mesh = null;

        // 组件内部变量: 遮罩材质
        protected Material maskMaterial = null;

        // 组件内部变量: 射线检测
        protected RGUIGraphicRaycaster graphicRaycaster = null;

        // 组件内部变量: 顶点缓存是否需要更新
        protected bool isVertexDirty = false;

        // 组件内部变量: 材质是否需要更新
        protected bool isMaterailDirty = false;

        // 组件内部变量: 射线检测是否需要更新
        protected bool isRaycastDirty = false;

        // 组件内部变量: 强制关闭渲染
        protected bool isForceRenderingOff = false;

        public override void OnEntityAwake()
        {
            base.OnEntityAwake();
            mesh = RGUIPools.GetMesh();
            material = RGUICore.defaultMaterial;
            texture = RGUICore.defaultWhiteTexture;
            graphicRaycaster = null;
            isVertexDirty = true;
            isMaterailDirty = true;
            isRaycastDirty = true;
            isForceRenderingOff = false;
        }

        public override void OnEntityDestroy()
        {
            base.OnEntityDestroy();
            RGUIPools.ReleaseMesh(mesh);
            if (null != maskMaterial)
            {
                RGUIStencilMaterial.Remove(maskMaterial);
                maskMaterial = null;
            }
            TryRemoveRaycaster();
        }

        public override void OnRender()
        {
            base.OnRender();
            // Node flags are read first so changes recorded on the node trigger the rebuilds below
            // in the same call.
            UpdateDirtyFlag();
            if (isVertexDirty)
            {
                isVertexDirty = false;
                // The pooled mesh is emptied before a subclass fills it in UpdateMesh, then handed
                // to the renderer.
                mesh.Clear();
                UpdateMesh();
                node.canvasRenderer.SetMesh(mesh);
            }
            if (isMaterailDirty)
            {
                isMaterailDirty = false;
                UpdateMaterial();
                node.canvasRenderer.materialCount = 1;
                // A stencil variant, when present, replaces the base material so masking takes
                // effect; the texture is set either way.
                if (null != maskMaterial)
                {
                    node.canvasRenderer.SetMaterial(maskMaterial, 0);
                }
                else
                {
                    node.canvasRenderer.SetMaterial(material, 0);
                }
                node.canvasRenderer.SetTexture(texture);
            }
            if (isRaycastDirty)
            {
                isRaycastDirty = false;
                // Removing first clears graphicRaycaster, which makes TryAddRaycaster look the
                // raycaster up again from the node's current canvas node.
                TryRemoveRaycaster();
                TryAddRaycaster();
            }
            UpdateRendererCull();
        }

        private void UpdateDirtyFlag()
        {
            // A vertex change forces both the mesh and the material to be rebuilt.
            if ((node.flag & (uint)RGUINodeFlagType.DirtyVertex) > 0)
            {
                isVertexDirty = true;
                isMaterailDirty = true;
            }
            if ((node.flag & (uint)RGUINodeFlagType.DirtyRaycast) > 0)
            {
                isRaycastDirty = true;
            }
        }

        protected virtual void UpdateMesh()
        {
            
        }

        protected virtual void UpdateMaterial()
        {
            UpdateMaskMaterial();
        }

        public virtual void SetNativeSize()
        {
            
        }

        private void UpdateRendererCull()
        {
            // Culled when the node is not in the Enable state or rendering is forced off, so the
            // mesh is kept but not drawn.
            node.canvasRenderer.cull = node.activeState != RGUICore.ActiveState.Enable || isForceRenderingOff;
            if ((node.flag & (uint)RGUINodeFlagType.DirtyCustomChannel) > 0)
            {
                // Writing Normal and then the saved value changes the canvas channel setting
                // twice, leaving it as it was.
                AdditionalCanvasShaderChannels preAdditionalCanvasShaderChannels = node.canvas.additionalShaderChannels;
                node.canvas.additionalShaderChannels = AdditionalCanvasShaderChannels.Normal;
                node.canvas.additionalShaderChannels = preAdditionalCanvasShaderChannels;
            }
        }

        private void UpdateMaskMaterial()
        {
            if (!maskStencilable)
            {
                return;
            }
            // The previous stencil material is released before a new one is made, so each rebuild
            // holds at most one.
            if (null != maskMaterial)
            {
                RGUIStencilMaterial.Remove(maskMaterial);
                maskMaterial = null;
            }
            int stencilDepth = node.GetStencilDepth();
            // A graphic that is itself a mask lets its RGUIMask build the material; otherwise only
            // a graphic with stencil depth above 0 gets one built here.
            RGUIMask maskEntity = node.entity.GetCom(ComType.Mask) as RGUIMask;
            if (null != maskEntity)
            {
                maskEntity.UpdateMask(material, stencilDepth, out maskMaterial);
            }
            else if (stencilDepth > 0)
            {
                // (1 << stencilDepth) - 1 sets the low stencilDepth bits: at depth 2 this is 3,
                // binary 11, passed as both mask values with Equal and Keep.
                maskMaterial = RGUIStencilMaterial.Add(material, (1 << stencilDepth) - 1, StencilOp.Keep, UnityEngine.Rendering.CompareFunction.Equal, UnityEngine.Rendering.ColorWriteMask.All, (1 << stencilDepth) - 1, 0);
            }
        }

        private void TryAddRaycaster()
        {
            if (!raycastTarget)
            {
                return;
            }
            if (graphicRaycaster == null)
            {
                // If the canvas node has no GraphicRaycaster, nothing is registered and the lookup
                // runs again on the next raycast rebuild.
                graphicRaycaster = node.canvasNode.entity.GetCom(RGUICore.ComType.GraphicRaycaster) as RGUIGraphicRaycaster;
            }
            if (graphicRaycaster != null)
            {
                graphicRaycaster.AddRaycastNode(node);
            }
        }

        private void TryRemoveRaycaster()
        {
            if (graphicRaycaster == null)
            {
                return;
            }
            graphicRaycaster.RemoveRaycastNoede(node);
            graphicRaycaster = null;
        }

        public Rect GetPixelAdjustedRect()
        {
            UnityEngine.Canvas canvas = node.canvas;
            // Pixel adjustment applies only with a pixel-perfect canvas of nonzero scale factor;
            // otherwise the raw rect is returned.
            if (null == canvas || canvas.scaleFactor == 0f || !canvas.pixelPerfect)
            {
                return node.rectTransform.rect;
            }
            else
            {
                return RectTransformUtility.PixelAdjustRect(node.rectTransform, canvas);
            }
        }

        public Vector2 GetPixelAdjustPoint(Vector2 point)
        {
            UnityEngine.Canvas canvas = node.canvas;
            if (null == canvas || canvas.scaleFactor == 0f || !canvas.pixelPerfect)
            {
                return point;
            }
            return RectTransformUtility.PixelAdjustPoint(point, node.rectTransform, canvas);
        }
    }
}
