/*
 * Clips a subtree to the area shared by RectMask2D components. At render time it collects the
 * RectMask2D components on parent nodes and intersects their rects in canvas space, inset by a
 * padding that is always zero. If the result misses the root canvas rect, clipping is turned off.
 * It then gives the result to this node and to every node below it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SrpEngine.WebGL
{
    public class RGUIRectMask2D : RGUICom
    {
        public override void ReadInPool(int index)
        {
            base.ReadInPool(index);
        }

        public override void OnRender()
        {
            // The list comes from ListPool and is filled by GetComsInParentNodes; an empty list
            // gives an invalid, zero clip rect.
            var rectMask2DParents = ListPool<RGUICom>.Get();
            node.GetComsInParentNodes(RGUICore.ComType.RectMask2D, rectMask2DParents);
            bool validRect = true;
            var clipRect = FindCullAndClipWorldRect(rectMask2DParents, out validRect);
            // Overlaps with allowInverse true also accepts rects whose width or height is
            // negative.
            if (!clipRect.Overlaps(GetRootCanvasRect(), true))
            {
                clipRect = Rect.zero;
                validRect = false;
            }
            node.SetClipRect(validRect, clipRect);
            SetNodeClipRect(node.firstChild, validRect, clipRect);
        }
        /// <summary>
        /// Walks the sibling chain in a loop and recurses into each child chain, so every
        /// descendant receives the rect in depth-first pre-order.
        /// </summary>
        private void SetNodeClipRect(RGUINode visitNode, bool useClipRect, Rect clipRect)
        {
            while (null != visitNode)
            {
                visitNode.SetClipRect(useClipRect, clipRect);
                if (null != visitNode.firstChild)
                {
                    SetNodeClipRect(visitNode.firstChild, useClipRect, clipRect);
                }
                visitNode = visitNode.nextBrother;
            }
        }
        private static Vector3[] worldCorners = new Vector3[4];
        private static Vector3[] canvasCorners = new Vector3[4];
        /// <summary>
        /// Intersects the canvas rects of all the masks: xMin and yMin take the largest value and
        /// xMax and yMax the smallest. Rects (0,0,100,100) and (50,20,100,100) give (50,20,50,80).
        /// An empty overlap returns Rect.zero with validRect false.
        /// </summary>
        public Rect FindCullAndClipWorldRect(List<RGUICom> rectMaskParents, out bool validRect)
        {
            validRect = false;
            if (null == rectMaskParents || rectMaskParents.Count == 0)
                return Rect.zero;
            var rect = (rectMaskParents[0] as RGUIRectMask2D).GetCanvasRect();
            var parallelRect = padding;
            float parallelXMin = rect.xMin + parallelRect.x;
            float parallelXMax = rect.xMax - parallelRect.z;
            float parallelYMin = rect.yMin + parallelRect.y;
            float parallelYMax = rect.yMax - parallelRect.w;
            var count = rectMaskParents.Count;
            for (int i = 1; i < count; i++)
            {
                rect = (rectMaskParents[i] as RGUIRectMask2D).GetCanvasRect();
                parallelRect = padding;
                if (parallelXMin < rect.xMin + parallelRect.x)
                {
                    parallelXMin = rect.xMin + parallelRect.x;
                }
                if (parallelYMin < rect.yMin + parallelRect.y)
                {
                    parallelYMin = rect.yMin + parallelRect.y;
                }
                if (parallelXMax > rect.xMax - parallelRect.z)
                {
                    parallelXMax = rect.xMax - parallelRect.z;
                }
                if (parallelYMax > rect.yMax - parallelRect.w)
                {
                    parallelYMax = rect.yMax - parallelRect.w;
                }
            }
            validRect = parallelXMax > parallelXMin && parallelYMax > parallelYMin;
            if (!validRect)
                return Rect.zero;
            return new Rect(parallelXMin, parallelYMin, parallelXMax - parallelXMin, parallelYMax - parallelYMin);
        }
        /// <summary>
        /// Moves the world corners into the local space of the node's canvas. Corner 0 is
        /// bottom-left and corner 2 is top-right, which give the rect's origin and size. Without a
        /// canvas it returns Rect.zero.
        /// </summary>
        public Rect GetCanvasRect()
        {
            if (node.canvas == null)
                return Rect.zero;
            node.rectTransform.GetWorldCorners(worldCorners);
            var canvasTransform = node.canvas.transform;
            for (int i = 0; i < 4; ++i)
                canvasCorners[i] = canvasTransform.InverseTransformPoint(worldCorners[i]);
            var canvasRect = new Rect(canvasCorners[0].x, canvasCorners[0].y, canvasCorners[2].x - canvasCorners[0].x, canvasCorners[2].y - canvasCorners[0].y);
            return canvasRect;
        }
        /// <summary>
        /// Without a canvas, the node's own world corners are used; otherwise the root canvas
        /// corners are moved into this node's canvas space.
        /// </summary>
        private Rect GetRootCanvasRect()
        {
            if (null == node.canvas)
                node.rectTransform.GetWorldCorners(canvasCorners);
            if (null != node.canvas)
            {
                var rootCanvas = node.canvas.rootCanvas;
                (rootCanvas.transform as RectTransform).GetWorldCorners(canvasCorners);
                var canvasTransform = node.canvas.transform;
                for (int i = 0; i < 4; ++i)
                    canvasCorners[i] = canvasTransform.InverseTransformPoint(canvasCorners[i]);
            }
            var canvasRect = new Rect(canvasCorners[0].x, canvasCorners[0].y, canvasCorners[2].x - canvasCorners[0].x, canvasCorners[2].y - canvasCorners[0].y);
            return canvasRect;
        }

        private static Vector4 padding = Vector4.zero;
    }
}
