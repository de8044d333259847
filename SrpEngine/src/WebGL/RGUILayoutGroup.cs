using System.Collections.Generic;
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Base of the layout groups: gathers the enabled child nodes, keeps the min, preferred and
    /// flexible totals per axis and places children by anchoring them to the top-left corner.
    /// </summary>
    public abstract class RGUILayoutGroup : RGUICom
    {
        protected RectOffset padding = new RectOffset(0, 0, 0, 0);
        protected TextAnchor childAlignment = TextAnchor.UpperLeft;
        protected List<RGUINode> childNods = new List<RGUINode>();
        protected DrivenRectTransformTracker m_Tracker;

        private Vector2 totalMinSize;
        private Vector2 totalPreferredSize;
        private Vector2 totalFlexibleSize;

        public override void Release()
        {
            base.Release();
            childNods.Clear();
        }

        // Enabled children in sibling order, less those whose layout element ignores layout.
        protected void CalcLayoutElementNodes()
        {
            childNods.Clear();
            for (var child = node.firstChild; child != null; child = child.nextBrother)
            {
                if (!child.IsEnable())
                    continue;
                var element = child.entity.GetCom(RGUICore.ComType.LayoutElement) as RGUILayoutElement;
                if (element != null && element.ignoreLayout)
                    continue;
                childNods.Add(child);
            }
        }

        public virtual void CalculateLayoutInputHorizontal()
        {
        }

        public abstract void CalculateLayoutInputVertical();
        public abstract void SetLayoutHorizontal();
        public abstract void SetLayoutVertical();

        // A group reports its totals, so a nested group is sized like any other child.
        public override void GetLayoutElementSize(int axis, out float minSize, out float preferredSize, out float flexibleSize)
        {
            minSize = totalMinSize[axis];
            preferredSize = totalPreferredSize[axis];
            flexibleSize = totalFlexibleSize[axis];
        }

        protected void SetLayoutInputForAxis(float totalMin, float totalPreferred, float totalFlexible, int axis)
        {
            totalMinSize[axis] = totalMin;
            totalPreferredSize[axis] = totalPreferred;
            totalFlexibleSize[axis] = totalFlexible;
        }

        protected float GetTotalMinSize(int axis)
        {
            return totalMinSize[axis];
        }

        protected float GetTotalPreferredSize(int axis)
        {
            return totalPreferredSize[axis];
        }

        protected float GetTotalFlexibleSize(int axis)
        {
            return totalFlexibleSize[axis];
        }

        // 0, 0.5 or 1: left/center/right on x, upper/middle/lower on y.
        protected float GetAlignmentOnAxis(int axis)
        {
            if (axis == 0)
                return ((int)childAlignment % 3) * 0.5f;
            return ((int)childAlignment / 3) * 0.5f;
        }

        // Leading padding plus the alignment's share of the space left over.
        protected float GetStartOffset(int axis, float requiredSpaceWithoutPadding)
        {
            float requiredSpace = requiredSpaceWithoutPadding + (axis == 0 ? padding.horizontal : padding.vertical);
            float availableSpace = node.rectTransform.rect.size[axis];
            float surplusSpace = availableSpace - requiredSpace;
            return (axis == 0 ? padding.left : padding.top) + surplusSpace * GetAlignmentOnAxis(axis);
        }

        protected void SetChildAlongAxis(RectTransform rect, int axis, float pos, float size)
        {
            SetChildAlongAxisWithScale(rect, axis, pos, size, 1.0f);
        }

        protected void SetChildAlongAxisWithScale(RectTransform rect, int axis, float pos, float size, float scaleFactor)
        {
            var sizeDelta = rect.sizeDelta;
            sizeDelta[axis] = size;
            rect.sizeDelta = sizeDelta;
            PlaceChild(rect, axis, pos, size, scaleFactor);
        }

        protected void SetChildAlongAxisWithScale(RectTransform rect, int axis, float pos, float scaleFactor)
        {
            PlaceChild(rect, axis, pos, rect.sizeDelta[axis], scaleFactor);
        }

        // pos runs from the group's left edge rightwards on x and from its top edge downwards on y.
        private void PlaceChild(RectTransform rect, int axis, float pos, float size, float scaleFactor)
        {
            m_Tracker.Add(node.entity, rect, DrivenTransformProperties.Anchors | DrivenTransformProperties.AnchoredPosition | DrivenTransformProperties.SizeDelta);
            rect.anchorMin = Vector2.up;
            rect.anchorMax = Vector2.up;
            var anchoredPosition = rect.anchoredPosition;
            anchoredPosition[axis] = axis == 0
                ? pos + size * rect.pivot[axis] * scaleFactor
                : -pos - size * (1f - rect.pivot[axis]) * scaleFactor;
            rect.anchoredPosition = anchoredPosition;
        }
    }
}
