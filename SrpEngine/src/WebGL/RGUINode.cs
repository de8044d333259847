/*
 * Holds one UI element in a tree linked through its parent, first and last child, and previous and
 * next siblings. The static rootNode marks where every upward walk stops. Re-parenting rewires
 * these links and passes down the canvas, while component searches walk the tree up or down
 * through each node's entity. GetStencilDepth counts Mask components between a node and its
 * canvas, and RGUIMask.UpdateMask turns that count into a stencil bit. Bits in flag record
 * changes: 8 marks a canvas change and 1024 marks rect clipping.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SrpEngine.WebGL
{
    public class RGUINode
    {
        public static RGUINode rootNode;

        public int depth;
        public RGUICore.ActiveState activeState;
        public RGUINode parent;
        public RGUINode firstChild;
        public RGUINode lastChild;
        public RGUINode prevBrother;
        public RGUINode nextBrother;
        public RGUINode canvasNode;
        public RectTransform rectTransform;
        public CanvasRenderer canvasRenderer;
        public Canvas canvas;
        public RGUIEntity entity;
        public Rect clipRect;
        public int flag;

        public void Clear()
        {
            depth = 0;
            parent = null;
            firstChild = null;
            lastChild = null;
            prevBrother = null;
            nextBrother = null;
            rectTransform = null;
            canvasRenderer = null;
            canvas = null;
            entity = null;
            flag = 0;
        }

        public bool IsEnable()
        {
            return activeState == RGUICore.ActiveState.Enable;
        }

        /// <summary>
        /// The current parent must not be null, because the node is first unlinked from its sibling
        /// list and then appended as the new parent's last child.
        /// </summary>
        public void ChangeParentNode(RGUINode newParent)
        {
            if (parent.firstChild == this)
                parent.firstChild = nextBrother;
            if (parent.lastChild == this)
                parent.lastChild = prevBrother;
            if (prevBrother != null)
                prevBrother.nextBrother = nextBrother;
            if (nextBrother != null)
                nextBrother.prevBrother = prevBrother;

            parent = newParent;

            if (newParent.firstChild == null)
                newParent.firstChild = this;
            if (newParent.lastChild != null)
                newParent.lastChild.nextBrother = this;

            prevBrother = newParent.lastChild;
            nextBrother = null;
            newParent.lastChild = this;

            depth = newParent.depth + 1;
            // A node whose canvas sits on its own transform keeps that canvas. Any other node
            // inherits the new parent's canvas and sets bit 8 when its canvas node changes.
            if (canvas == null || canvas.transform != rectTransform)
            {
                canvas = newParent.canvas;

                if (canvasNode != newParent.canvasNode)
                {
                    canvasNode = newParent.canvasNode;
                    flag |= 8;
                }
            }
        }

        public void SetClipRect(bool useClipRect, Rect clipRect)
        {
            this.clipRect = clipRect;
            if (useClipRect)
            {
                flag |= 1024;
                canvasRenderer.EnableRectClipping(clipRect);
            }
            else
            {
                flag &= ~1024;
                canvasRenderer.DisableRectClipping();
            }
        }

        public RGUICom GetComInParentNodes(RGUICore.ComType comType, bool includeSelf)
        {
            RGUINode node = includeSelf ? this : parent;
            // The walk stops before rootNode, so the root's entity is never checked.
            while (rootNode != node)
            {
                var com = node.entity.GetCom(comType);
                // The node moves up before the result is tested, so the nearest matching ancestor
                // is returned.
                node = node.parent;

                if (com != null)
                    return com;
            }

            return null;
        }

        public void GetComsInParentNodes(RGUICore.ComType comType, List<RGUICom> coms)
        {
            var node = this;
            while (rootNode != node)
            {
                var com = node.entity.GetCom(comType);
                node = node.parent;

                if (com != null)
                    coms.Add(com);
            }
        }

        /// <summary>
        /// The search is pre-order and depth-first. With isRecursion false, it looks only at direct
        /// children.
        /// </summary>
        public void GetComsInChildrenNodes(RGUICore.ComType comType, List<RGUICom> coms, bool isRecursion = true)
        {
            var child = firstChild;
            while (child != null)
            {
                var com = child.entity.GetCom(comType);

                if (com != null)
                    coms.Add(com);

                if (isRecursion)
                    child.GetComsInChildrenNodes(comType, coms);

                child = child.nextBrother;
            }
        }

        /// <summary>
        /// Masks are counted on ancestors strictly between this node and its canvas's transform. A
        /// node under two masked ancestors returns 2, which RGUIMask turns into stencil bit 4.
        /// </summary>
        public int GetStencilDepth()
        {
            var canvasRectTransform = canvas.transform as RectTransform;

            var stencilDepth = 0;
            var node = parent;

            while (rootNode != node && canvasRectTransform != node.rectTransform)
            {
                var mask = node.entity.GetCom(RGUICore.ComType.Mask);
                node = node.parent;

                if (mask != null)
                    ++stencilDepth;
            }

            return stencilDepth;
        }
    }
}
