/*
 * Fills an image from its pooled data record, loads its sprite when the entity wakes, and on each
 * mesh update writes one quad whose UVs cover the sprite's part of its texture. The sprite also
 * drives native and preferred sizes, converted from the sprite's pixels per unit to
 * RGUICore.pixelPixelsPerUnit.
 */
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Graphic that draws one sprite, named by bundle and asset name, as a simple quad.
    /// </summary>
    public class RGUIImage : RGUIGraphic
    {
        private string abName;
        private string assetName;
        private Sprite sprite;

        public override void ReadInPool(int index)
        {
            base.ReadInPool(index);
            var item = RGUIImageDatas.GetItem(index);
            abName = RGUIDatas.GetString(item.abNameStrId);
            assetName = RGUIDatas.GetString(item.assetNameStrId);
            color = RGUIDatas.GetColor(item.colorIndex);
            // Each flag byte counts as true only when it equals 1.
            maskable = item.maskable == 1;
            maskStencilable = item.maskStencilable == 1;
            raycastTarget = item.raycastTarget == 1;
        }

        public override void OnEntityAwake()
        {
            base.OnEntityAwake();
            // The sprite is loaded on wake rather than on read, so a pooled image holds only names
            // until its entity is awake.
            sprite = WebGLEditorResourceMgr.LoadObject(abName, assetName, typeof(Sprite), false) as Sprite;
            if (null != sprite && null != sprite.texture)
                texture = sprite.texture;
        }

        public override void Release()
        {
            base.Release();
            sprite = null;
        }

        /// <summary>
        /// Without a sprite the quad spans the whole white texture.
        /// </summary>
        protected override void UpdateMesh()
        {
            base.UpdateMesh();
            stream.BeginWrite();
            var pixelRect = GetPixelAdjustedRect();
            Vector2 uvMin = Vector2.zero, uvMax = Vector2.one;
            if (null != sprite && null != sprite.texture)
            {
                var texRect = sprite.rect;
                var tex = sprite.texture;
                // UVs are the sprite rect divided by the texture size; a 32-pixel-wide rect
                // starting at x 64 on a 256-wide texture gives u from 0.25 to 0.375.
                uvMin = new Vector2(texRect.xMin / tex.width, texRect.yMin / tex.height);
                uvMax = new Vector2(texRect.xMax / tex.width, texRect.yMax / tex.height);
            }
            stream.WriteQuad(pixelRect.min, pixelRect.max, color, uvMin, uvMax);
            // Other components on the entity may change the vertices before they are flushed into
            // the mesh.
            node.entity.GetComBlock().ModifyMesh(stream);
            stream.Flush(mesh);
        }

        public override void SetNativeSize()
        {
            if (null == sprite)
                return;
            RectTransform rect = node.rectTransform;
            // With both anchors at one point, sizeDelta is the rect's actual size.
            rect.anchorMax = rect.anchorMin;
            rect.sizeDelta = new Vector2(GetSpriteSize(0), GetSpriteSize(1));
        }

        // The sprite's size in canvas units is its preferred size.
        public override void GetLayoutElementSize(int axis, out float minSize, out float preferredSize, out float flexibleSize)
        {
            minSize = 0.0f;
            preferredSize = null == sprite ? 0.0f : GetSpriteSize(axis);
            flexibleSize = -1.0f;
        }

        private float GetSpriteSize(int axis)
        {
            // Example: a 100-pixel edge with sprite pixelsPerUnit 100 and
            // RGUICore.pixelPixelsPerUnit 50 gives 50.
            return sprite.rect.size[axis] * RGUICore.pixelPixelsPerUnit / sprite.pixelsPerUnit;
        }

        /// <summary>
        /// Shared by every image; each UpdateMesh begins and flushes it within one call.
        /// </summary>
        private static RGUIVertexStream stream = new RGUIVertexStream();
    }
}
