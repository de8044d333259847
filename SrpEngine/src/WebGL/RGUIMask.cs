/*
 * Builds the stencil materials for a masking UI element, reading from pooled data whether the mask
 * graphic itself is drawn in color. UpdateMask creates a mask material that marks this element's
 * stencil bit and an unmask material, installed as the renderer's pop material, that restores the
 * stencil afterwards. The unmask material is kept in a field so that the next UpdateMask call or
 * entity destruction can remove it from RGUIStencilMaterial.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace SrpEngine.WebGL
{
    public class RGUIMask : RGUICom
    {
        bool showMaskGraphic;
        Material unmaskMaterial;

        public override void ReadInPool(int index)
        {
            base.ReadInPool(index);

            var item = RGUIMaskDatas.GetItem(index);
            showMaskGraphic = item.showMaskGraphic == 1;
        }

        public override void OnEntityDestroy()
        {
            base.OnEntityDestroy();

            if (null != unmaskMaterial)
            {
                RGUIStencilMaterial.Remove(unmaskMaterial);
                unmaskMaterial = null;
            }
        }

        public void UpdateMask(Material material, int stencilDepth, out Material maskMaterial)
        {
            // A previous unmask material is removed before a new pair is created, so repeated
            // updates do not leave extra entries behind.
            if (null != unmaskMaterial)
            {
                RGUIStencilMaterial.Remove(unmaskMaterial);
                unmaskMaterial = null;
            }

            // Each nesting level uses its own stencil bit: depth 0 gives 1 and depth 2 gives 4.
            int stencilDepth2 = 1 << stencilDepth;
            // The outermost mask compares Always, so it marks the area with no earlier stencil
            // state, and its unmask material clears it with Zero.
            if (stencilDepth2 == 1)
            {
                // When showMaskGraphic is false, a color write mask of 0 makes the mask touch only
                // the stencil buffer.
                maskMaterial = RGUIStencilMaterial.Add(material, stencilDepth2, StencilOp.Replace, CompareFunction.Always, showMaskGraphic ? ColorWriteMask.All : (ColorWriteMask)0);
                unmaskMaterial = RGUIStencilMaterial.Add(material, stencilDepth2, StencilOp.Zero, CompareFunction.Always, (ColorWriteMask)0);

                node.canvasRenderer.popMaterialCount = 1;
                node.canvasRenderer.SetPopMaterial(unmaskMaterial, 0);
            }
            else
            {
                // For a nested mask, depth 2 gives 4 | 3 = 7, which covers this bit and every
                // outer bit. The value 3 (stencilDepth2 - 1) covers only the outer bits, and the
                // unmask material writes those back.
                int stencilIDWriteMask = stencilDepth2 | (stencilDepth2 - 1);
                maskMaterial = RGUIStencilMaterial.Add(material, stencilIDWriteMask, StencilOp.Replace, CompareFunction.Equal, showMaskGraphic ? ColorWriteMask.All : (ColorWriteMask)0, stencilDepth2 - 1, stencilIDWriteMask);
                unmaskMaterial = RGUIStencilMaterial.Add(material, stencilDepth2 - 1, StencilOp.Replace, CompareFunction.Equal, (ColorWriteMask)0, stencilDepth2 - 1, stencilIDWriteMask);

                node.canvasRenderer.hasPopInstruction = true;
                node.canvasRenderer.popMaterialCount = 1;
                node.canvasRenderer.SetPopMaterial(unmaskMaterial, 0);
            }
        }

        public void GetInspectorInfo(out bool showMaskGraphic)
        {
            showMaskGraphic = this.showMaskGraphic;
        }
    }
}
