// Stands in for EnhancedScroller's EnhancedScroller: a vertical list that asks its delegate for
// the cell count, sizes and the views of the cells inside its visible range.
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScroller : MonoBehaviour
    {
        /// <summary>
        /// Only immediate and linear exist here; the real EnhancedScroller's TweenType also lists
        /// eased curves such as spring and the ease-in and ease-out families.
        /// </summary>
        public enum TweenType
        {
            immediate,
            linear,
        }

        public IEnhancedScrollerDelegate Delegate;
        public float spacing;
        public RectOffset padding = new RectOffset(0, 0, 0, 0);
        public TweenType snapTweenType;
        public float snapTweenTime;
        public CellViewVisibilityChangedDelegate cellViewVisibilityChanged;
        public ScrollerScrollingChangedDelegate scrollerScrollingChanged;
        public ScrollerScrollingEndDelegate scrollerEndScrolled;
        public ScrollerSnapJumpToCenterDelegate snapJumpToCenterScrolled;
        // Where in the view (0 top .. 1 bottom) Snap looks for the cell to center.
        public float pivot = 0.5f;
        /// <summary>
        /// Loop and Velocity are never read in this stub, so the list never wraps and no velocity
        /// is applied, unlike the real scroller.
        /// </summary>
        public bool Loop;
        public Vector2 Velocity;

        private readonly List<float> sizes = new List<float>();
        private readonly List<EnhancedScrollerCellView> activeCellViews = new List<EnhancedScrollerCellView>();
        private float scrollPosition;
        private Tween jumpTween;

        /// <summary>
        /// Height of the visible range: the RectTransform's height.
        /// </summary>
        public float ScrollRectSize
        {
            get
            {
                RectTransform rect = GetComponent<RectTransform>();
                return rect != null ? rect.rect.height : 0f;
            }
        }

        public ScrollRect ScrollRect
        {
            get { return GetComponent<ScrollRect>(); }
        }

        /// <summary>
        /// Setting it clamps to the content and shows the cells of the new range.
        /// </summary>
        public float ScrollPosition
        {
            get { return scrollPosition; }
            set
            {
                scrollPosition = Mathf.Clamp(value, 0f, Mathf.Max(0f, ContentSize - ScrollRectSize));
                ShowVisibleCells();
            }
        }

        public int EndCellViewIndex
        {
            get { return activeCellViews.Count > 0 ? activeCellViews[activeCellViews.Count - 1].cellIndex : 0; }
        }

        private float ContentSize
        {
            get
            {
                float total = padding.top + padding.bottom;
                for (int i = 0; i < sizes.Count; ++i)
                    total += sizes[i] + (i > 0 ? spacing : 0f);
                return total;
            }
        }

        private float CellStart(int index)
        {
            float start = padding.top;
            for (int i = 0; i < index; ++i)
                start += sizes[i] + spacing;
            return start;
        }

        public void ReloadData(float scrollPositionFactor = 0f)
        {
            sizes.Clear();
            int count = Delegate != null ? Delegate.GetNumberOfCells(this) : 0;
            for (int i = 0; i < count; ++i)
                sizes.Add(Delegate.GetCellViewSize(this, i));
            ClearAll();
            ScrollPosition = Mathf.Max(0f, ContentSize - ScrollRectSize) * scrollPositionFactor;
        }

        public void RefreshActiveCellViews()
        {
            foreach (EnhancedScrollerCellView view in activeCellViews)
                view.RefreshCellView();
        }

        public void RefreshAndReloadActiveCellViews(bool forceReload, float scrollPositionOffset = 0f)
        {
            float position = ScrollPosition + scrollPositionOffset;
            if (forceReload)
            {
                ReloadData();
                ScrollPosition = position;
            }
            RefreshActiveCellViews();
        }

        public void ClearAll()
        {
            foreach (EnhancedScrollerCellView view in activeCellViews.ToArray())
                SetActive(view, false);
            activeCellViews.Clear();
        }

        /// <summary>
        /// Scrolls so that the point cellOffset (0..1) of the cell sits at scrollerOffset (0..1) of the view.
        /// </summary>
        public void JumpToDataIndex(int dataIndex, float scrollerOffset, float cellOffset, bool useSpacing, TweenType tweenType, float tweenTime, Action jumpComplete, bool overrideCancel)
        {
            if (jumpTween != null && jumpTween.active)
            {
                if (!overrideCancel)
                    return;
                jumpTween.Kill();
            }
            if (dataIndex < 0 || dataIndex >= sizes.Count)
                return;
            float cellPoint = CellStart(dataIndex) - (useSpacing && dataIndex > 0 ? spacing : 0f)
                + cellOffset * (sizes[dataIndex] + (useSpacing ? spacing : 0f));
            float target = cellPoint - scrollerOffset * ScrollRectSize;
            if (tweenType == TweenType.immediate || tweenTime <= 0f)
            {
                ScrollPosition = target;
                if (jumpComplete != null)
                    jumpComplete();
                return;
            }
            jumpTween = DOTween.To(() => ScrollPosition, v => ScrollPosition = v, target, tweenTime)
                .OnComplete(() =>
                {
                    if (jumpComplete != null)
                        jumpComplete();
                    if (scrollerEndScrolled != null)
                        scrollerEndScrolled(this);
                });
        }

        public void JumpToDataIndexForce(int dataIndex, float scrollerOffset, float cellOffset, bool useSpacing, TweenType tweenType, float tweenTime, Action jumpComplete)
        {
            JumpToDataIndex(dataIndex, scrollerOffset, cellOffset, useSpacing, tweenType, tweenTime, jumpComplete, true);
        }

        /// <summary>
        /// Centers the cell found at the pivot point of the view.
        /// </summary>
        public void Snap()
        {
            if (sizes.Count == 0)
                return;
            int dataIndex = GetCellViewIndexAtPosition(ScrollPosition + pivot * ScrollRectSize);
            JumpToDataIndex(dataIndex, pivot, 0.5f, true, snapTweenType, snapTweenTime, null, true);
            if (snapJumpToCenterScrolled != null)
                snapJumpToCenterScrolled(this, dataIndex);
        }

        /// <summary>
        /// The index of the cell covering the position in content space (the last cell past the end).
        /// </summary>
        public int GetCellViewIndexAtPosition(float position)
        {
            float start = padding.top;
            for (int i = 0; i < sizes.Count; ++i)
            {
                start += sizes[i] + spacing;
                if (position < start)
                    return i;
            }
            return Mathf.Max(0, sizes.Count - 1);
        }

        // Drops the views that left the range and asks the delegate for those that came in.
        private void ShowVisibleCells()
        {
            float end = scrollPosition + ScrollRectSize;
            float start = padding.top;
            var visible = new List<int>();
            for (int i = 0; i < sizes.Count && start < end; ++i)
            {
                float cellEnd = start + sizes[i];
                if (cellEnd > scrollPosition)
                    visible.Add(i);
                start = cellEnd + spacing;
            }
            foreach (EnhancedScrollerCellView view in activeCellViews.ToArray())
            {
                if (!visible.Contains(view.dataIndex))
                {
                    activeCellViews.Remove(view);
                    SetActive(view, false);
                }
            }
            foreach (int i in visible)
            {
                if (activeCellViews.Exists(v => v.dataIndex == i))
                    continue;
                // Views the delegate returns are only marked active here; the real scroller also
                // parents them under its content and positions them.
                EnhancedScrollerCellView view = Delegate.GetCellView(this, i, i);
                if (view == null)
                    continue;
                view.dataIndex = i;
                // cellIndex always equals dataIndex here because the list never loops; in the real
                // scroller they differ when Loop is on.
                view.cellIndex = i;
                activeCellViews.Add(view);
                SetActive(view, true);
            }
            activeCellViews.Sort((a, b) => a.dataIndex.CompareTo(b.dataIndex));
        }

        private void SetActive(EnhancedScrollerCellView view, bool active)
        {
            if (view.active == active)
                return;
            view.active = active;
            if (cellViewVisibilityChanged != null)
                cellViewVisibilityChanged(view);
        }
    }
}
