/*
 * Draws a textured quad for a UI element and sets the element's native size from its texture.
 * ReadInPool copies one serialized record, OnEntityAwake loads the texture that the record names,
 * and UpdateMesh writes four vertices and two triangles into the mesh through one shared static
 * vertex stream. Without a texture, no quad is written and SetNativeSize does nothing.
 */
using UnityEngine;

namespace SrpEngine.WebGL
{
    public class RGUIRawImage : RGUIGraphic
    {
        private string abName;
        private string assetName;

        public override void ReadInPool(int index)
        {
            base.ReadInPool(index);
            var item = RGUIRawImageDatas.GetItem(index);
            // The record holds string and color ids, which RGUIDatas resolves into the asset
            // bundle name, asset name and color.
            abName = RGUIDatas.GetString(item.abNameStrId);
            assetName = RGUIDatas.GetString(item.assetNameStrId);
            color = RGUIDatas.GetColor(item.colorIndex);
            // A flag is true only for a stored 1; any other byte reads as false.
            maskable = item.maskable == 1;
            maskStencilable = item.maskStencilable == 1;
            raycastTarget = item.raycastTarget == 1;
        }
        public override void OnEntityAwake()
        {
            base.OnEntityAwake();
            // Uses the names read in ReadInPool, so ReadInPool must have run on this instance
            // before awake.
            texture = WebGLEditorResourceMgr.LoadObject(abName, assetName, typeof(Texture), false) as Texture;
        }
        protected override void UpdateMesh()
        {
            base.UpdateMesh();
            if (null == texture)
                return;
            stream.BeginWrite();
            var pixelRect = GetPixelAdjustedRect();
            // Packs the rect as (xMin, yMin, xMax, yMax); the vertices below go bottom-left,
            // top-left, top-right, bottom-right.
            var drawRect = new Vector4(pixelRect.x, pixelRect.y, pixelRect.x + pixelRect.width, pixelRect.y + pixelRect.height);
            // texelSize is one over the texture size, so each product is about 1; for a 256-wide
            // texture, 256 × 1/256 = 1, and UVs span the full 0 to 1 range of uvRect.
            var texelWidth = texture.width * texture.texelSize.x; var texelHeight = texture.height * texture.texelSize.y;
            var drawColor = color;
            stream.WriteVertPosColorUV0(new Vector3(drawRect.x, drawRect.y), drawColor, new Vector2(uvRect.xMin * texelWidth, uvRect.yMin * texelHeight));
            stream.WriteVertPosColorUV0(new Vector3(drawRect.x, drawRect.w), drawColor, new Vector2(uvRect.xMin * texelWidth, uvRect.yMax * texelHeight));
            stream.WriteVertPosColorUV0(new Vector3(drawRect.z, drawRect.w), drawColor, new Vector2(uvRect.xMax * texelWidth, uvRect.yMax * texelHeight));
            stream.WriteVertPosColorUV0(new Vector3(drawRect.z, drawRect.y), drawColor, new Vector2(uvRect.xMax * texelWidth, uvRect.yMin * texelHeight));

            // Splits the quad into triangles 0-1-2 and 2-3-0 over the four vertices above.
            stream.WriteTriangleIndices(0, 1, 2);
            stream.WriteTriangleIndices(2, 3, 0);

            stream.Flush(mesh);
        }
        public override void SetNativeSize()
        {
            if (null == texture)
                return;
            // With the fixed 0–1 uvRect, a 300×150 texture gives a size of 300 by 150.
            var w = Mathf.RoundToInt(texture.width * uvRect.width);
            var h = Mathf.RoundToInt(texture.height * uvRect.height);
            RectTransform rect = node.rectTransform;
            // Collapsing the anchors to one point makes sizeDelta the element's absolute size.
            rect.anchorMax = rect.anchorMin;
            rect.sizeDelta = new Vector2(w, h);
        }

        /// <summary>
        /// Shared by every raw image, so meshes are built one at a time, from BeginWrite through
        /// Flush.
        /// </summary>
        private static RGUIVertexStream stream = new RGUIVertexStream();
        private static Rect uvRect = new Rect(0, 0, 1, 1);
        public void GetInspectorInfo(out string abName, out string assetName, out Texture texture, out Color color)
        {
            abName = this.abName;
            assetName = this.assetName;
            texture = this.texture;
            color = this.color;
        }
    }
}
