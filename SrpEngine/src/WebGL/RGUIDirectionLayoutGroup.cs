/*
 * Arranges a node's layout children in a single row or column, with isVertical choosing the main
 * axis, in the manner of Unity's horizontal and vertical layout groups. ReadInPool loads its
 * settings from RGUIDirectionLayoutGroupDatas and the shared Vector4 pool. Each OnLayout refreshes
 * childNods, computes min, preferred and flexible totals for both axes, then positions children on
 * each axis; the Set passes read the totals the Calc passes store, so that order is required. On
 * the main axis children are stacked with spacing; on the cross axis each is sized and aligned
 * alone within the padding.
 */
using UnityEngine;

namespace SrpEngine.WebGL
{
    // 参考VerticalLayoutGroup和HorizontalLayoutGroup, 把这两个类合并了
    public class RGUIDirectionLayoutGroup : RGUILayoutGroup
    {
        /// <summary>
        /// True stacks children along y (axis 1); false stacks them along x (axis 0).
        /// </summary>
        public bool                              isVertical;

        private float                            spacing;
        private bool                             reverseArrangement;
        private bool                             childControlWidth;
        private bool                             childControlHeight;
        private bool                             childScaleWidth;
        private bool                             childScaleHeight;
        private bool                             childForceExpandWidth;
        private bool                             childForceExpandHeight;


        public override void ReadInPool(int index)
        {
            base.ReadInPool(index);
            var data = RGUIDirectionLayoutGroupDatas.GetItem(index);
            var vec4Data = RGUIDatas.GetVector4(data.paddingVecId);
            // The Vector4 maps x, y, z, w to RectOffset left, right, top, bottom, truncated toward
            // zero.
            padding = new RectOffset((int) vec4Data.x,(int) vec4Data.y,(int) vec4Data.z,(int) vec4Data.w);
            spacing = data.spacing;
            childAlignment = (TextAnchor) data.childAlignment;
            // booFlag packs seven booleans in bits 1 through 64; e.g. booFlag 6 sets only
            // childControlWidth and childControlHeight.
            reverseArrangement = (data.booFlag & 1) != 0;
            childControlWidth = (data.booFlag & 2) != 0;
            childControlHeight = (data.booFlag & 4) != 0;
            childScaleWidth = (data.booFlag & 8) != 0;
            childScaleHeight = (data.booFlag & 16) != 0;
            childForceExpandWidth = (data.booFlag & 32) != 0;
            childForceExpandHeight = (data.booFlag & 64) != 0;

            // Only a byte of exactly 1 makes the group vertical; any other value gives a
            // horizontal one.
            isVertical = data.isVertical == 1;
        }

        public override void OnLayout()
        {
            base.OnLayout();
            CalcLayoutElementNodes();
            // Both Calc passes run before either Set pass because SetChildrenAlongAxis reads the
            // totals stored by SetLayoutInputForAxis through the GetTotal size getters.
            CalculateLayoutInputVertical();
            CalculateLayoutInputHorizontal();
            SetLayoutVertical();
            SetLayoutHorizontal();
        }

        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();
            CalcAlongAxis(0, isVertical);
        }

        public override void CalculateLayoutInputVertical()
        {
            CalcAlongAxis(1, isVertical);
        }

        public override void SetLayoutHorizontal()
        {
            SetChildrenAlongAxis(0, isVertical);
        }

        public override void SetLayoutVertical()
        {
            SetChildrenAlongAxis(1, isVertical);
         }

        protected void CalcAlongAxis(int axis, bool isVertical)
        {
            float combinedPadding = (axis == 0 ? padding.horizontal : padding.vertical);
            bool controlSize = (axis == 0 ? childControlWidth : childControlHeight);
            bool useScale = (axis == 0 ? childScaleWidth : childScaleHeight);
            bool childForceExpand = (axis == 0 ? childForceExpandWidth : childForceExpandHeight);

            float totalMin = combinedPadding;
            float totalPreferred = combinedPadding;
            float totalFlexible = 0;

            // True on the cross axis (axis 0 of a vertical group, axis 1 of a horizontal one),
            // where totals are the largest single child plus padding; on the main axis they are
            // sums.
            bool alongOtherAxis = (isVertical ^ (axis == 1));
            for (int i = 0, n=childNods.Count; i < n; ++i)
            {
                RGUINode child = childNods[i];
                float min, preferred, flexible;
                GetChildSizes(child, axis, controlSize, childForceExpand, out min, out preferred, out flexible);

                if (useScale)
                {
                    float scaleFactor = child.rectTransform.localScale[axis];
                    min *= scaleFactor;
                    preferred *= scaleFactor;
                    flexible *= scaleFactor;
                }

                if (alongOtherAxis)
                {
                    totalMin = Mathf.Max(min + combinedPadding, totalMin);
                    totalPreferred = Mathf.Max(preferred + combinedPadding, totalPreferred);
                    totalFlexible = Mathf.Max(flexible, totalFlexible);
                }
                else
                {
                    // E.g. main axis with padding 10, spacing 5 and child mins 30 and 40: 10 + 35
                    // + 45 = 90 before the trailing spacing is removed below.
                    totalMin += min + spacing;
                    totalPreferred += preferred + spacing;
                    totalFlexible += flexible;
                }
            }

            // Removes the spacing added after the last child, turning the example's 90 into 85;
            // with no children the totals stay at padding alone.
            if (!alongOtherAxis && childNods.Count > 0)
            {
                totalMin -= spacing;
                totalPreferred -= spacing;
            }
            // Preferred never ends below min, e.g. min 85 with preferred 80 stores preferred 85.
            totalPreferred = Mathf.Max(totalMin, totalPreferred);
            SetLayoutInputForAxis(totalMin, totalPreferred, totalFlexible, axis);
        }

        protected void SetChildrenAlongAxis(int axis, bool isVertical)
        {
            float size = node.rectTransform.rect.size[axis];
            bool controlSize = (axis == 0 ? childControlWidth : childControlHeight);
            bool useScale = (axis == 0 ? childScaleWidth : childScaleHeight);
            bool childForceExpand = (axis == 0 ? childForceExpandWidth : childForceExpandHeight);
            float alignmentOnAxis = GetAlignmentOnAxis(axis);

            bool alongOtherAxis = (isVertical ^ (axis == 1));
            // With reverseArrangement the loop runs from the last child down to index 0 inclusive;
            // otherwise from 0 up to Count exclusive.
            int startIndex = reverseArrangement ? childNods.Count - 1 : 0;
            int endIndex = reverseArrangement ? 0 : childNods.Count;
            int increment = reverseArrangement ? -1 : 1;

            
            if (alongOtherAxis)
            {
                // Cross-axis room left after padding; every child is fitted against it
                // independently.
                float innerSize = size - (axis == 0 ? padding.horizontal : padding.vertical);

                for (int i = startIndex; reverseArrangement ? i >= endIndex : i < endIndex; i += increment)
                {
                    RGUINode child = childNods[i];
                    float min, preferred, flexible;
                    var rectTransform = child.rectTransform;
                    GetChildSizes(child, axis, controlSize, childForceExpand, out min, out preferred, out flexible);

                    float scaleFactor = useScale ? rectTransform.localScale[axis] : 1f;
                    
                    // innerSize is bounded by the child's min and by the full size when flexible,
                    // else by its preferred size; e.g. innerSize 80, min 20, preferred 50 gives 50
                    // with flexible 0 and 80 with flexible 1.
                    float requiredSpace = Mathf.Clamp(innerSize, min, flexible > 0 ? size : preferred);
                    float startOffset = GetStartOffset(axis, requiredSpace * scaleFactor);
                    if (controlSize)
                    {
                        SetChildAlongAxisWithScale(rectTransform, axis, startOffset, requiredSpace, scaleFactor);
                    }
                    else
                    {
                        // Without size control the child keeps its sizeDelta and is shifted inside
                        // its space by the alignment fraction; e.g. space 80, child 40, alignment
                        // 0.5 gives an offset of 20.
                        float offsetInCell = (requiredSpace - rectTransform.sizeDelta[axis]) * alignmentOnAxis;
                        SetChildAlongAxisWithScale(rectTransform, axis, startOffset + offsetInCell, scaleFactor);
                    }
                }
            }
            else
            {
                // Main-axis placement starts at the left or top padding.
                float pos = (axis == 0 ? padding.left : padding.top);
                float itemFlexibleMultiplier = 0;
                // Surplus is what remains once every child has its preferred size.
                float surplusSpace = size - GetTotalPreferredSize(axis);

                if (surplusSpace > 0)
                {
                    // With surplus and no flexible children the whole run is placed by alignment
                    // through GetStartOffset; with flexible children the surplus is shared per
                    // flexible unit, e.g. surplus 60 over total flexible 3 gives 20 each.
                    if (GetTotalFlexibleSize(axis) == 0)
                        pos = GetStartOffset(axis, GetTotalPreferredSize(axis) - (axis == 0 ? padding.horizontal : padding.vertical));
                    else if (GetTotalFlexibleSize(axis) > 0)
                        itemFlexibleMultiplier = surplusSpace / GetTotalFlexibleSize(axis);
                }

                float minMaxLerp = 0;
                // Places children between min and preferred when space is short: total min 100,
                // preferred 200, size 150 gives 0.5; equal totals leave 0, and Clamp01 gives 1
                // once size reaches preferred.
                if (GetTotalMinSize(axis) != GetTotalPreferredSize(axis))
                    minMaxLerp = Mathf.Clamp01((size - GetTotalMinSize(axis)) / (GetTotalPreferredSize(axis) - GetTotalMinSize(axis)));

                for (int i = startIndex; reverseArrangement ? i >= endIndex : i < endIndex; i += increment)
                {
                    RectTransform child = childNods[i].rectTransform;
                    float min, preferred, flexible;
                    GetChildSizes(childNods[i], axis, controlSize, childForceExpand, out min, out preferred, out flexible);

                    float scaleFactor = useScale ? child.localScale[axis] : 1f;
                    // E.g. min 30, preferred 50 at lerp 0.5 gives 40; with flexible 1 and
                    // multiplier 20, preferred 50 at lerp 1 grows to 70.
                    float childSize = Mathf.Lerp(min, preferred, minMaxLerp);
                    childSize += flexible * itemFlexibleMultiplier;
                    if (controlSize)
                    {
                        SetChildAlongAxisWithScale(child, axis, pos, childSize, scaleFactor);
                    }
                    else
                    {
                        float offsetInCell = (childSize - child.sizeDelta[axis]) * alignmentOnAxis;
                        SetChildAlongAxisWithScale(child, axis, pos + offsetInCell, scaleFactor);
                    }
                    // Advances by the scaled child size plus spacing; scale moves later children,
                    // while the size given to this child above stays unscaled.
                    pos += childSize * scaleFactor + spacing;
                }
            }
        }

        private void GetChildSizes(RGUINode childNode, int axis, bool controlSize, bool childForceExpand,
            out float min, out float preferred, out float flexible)
        {
            // Without size control the current sizeDelta is both min and preferred, so the child
            // never grows from surplus unless force expand applies.
            if (!controlSize)
            {
                min = childNode.rectTransform.sizeDelta[axis];
                preferred = min;
                flexible = 0;
            }
            else
            {
                // With size control the child's component block supplies the maxima across its
                // components.
                childNode.entity.GetComBlock().GetBlockLayoutElementSize(axis, out min, out preferred, out flexible);
            }

            // Force expand guarantees a flexible of at least 1, so every child takes a share of
            // surplus even without layout components.
            if (childForceExpand)
                flexible = Mathf.Max(flexible, 1);
        }

        /// <summary>
        /// Reports the loaded settings; padding comes back as the same RectOffset instance, so
        /// changing it changes this group's padding.
        /// </summary>
        public void GetInspectorInfo(out bool isVertical,
                                     out RectOffset padding,
                                     out float spacing,
                                     out TextAnchor childAlignment,
                                     out bool reverseArrangement,
                                     out bool childControlWidth,
                                     out bool childControlHeight,
                                     out bool childScaleWidth,
                                     out bool childScaleHeight,
                                     out bool childForceExpandWidth,
                                     out bool childForceExpandHeight
        )
        {
            isVertical              = this.isVertical;
            padding                 = this.padding;
            spacing                 = this.spacing;
            childAlignment          = this.childAlignment;
            reverseArrangement      = this.reverseArrangement;
            childControlWidth       = this.childControlWidth;
            childControlHeight      = this.childControlHeight;
            childScaleWidth         = this.childScaleWidth;
            childScaleHeight        = this.childScaleHeight;
            childForceExpandWidth   = this.childForceExpandWidth;
            childForceExpandHeight  = this.childForceExpandHeight;
        }
    }
    
}
