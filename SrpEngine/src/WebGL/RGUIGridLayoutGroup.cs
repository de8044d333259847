/*
 * Loads grid layout settings from a binary buffer and lays out child nodes in a grid.
 * RGUIGridLayoutGroupDatas parses fixed-size records into a static table.
 * RGUIGridLayoutGroup.ReadInPool picks one record by index and resolves its padding, cell size and
 * spacing through RGUIDatas vectors. OnLayout then computes minimum and preferred sizes for the
 * horizontal axis and then the vertical one. It next sets the cell sizes and finally sets the cell
 * positions, which depend on the corner, the start axis and the constraint.
 */
using System;
using UnityEngine;



using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


namespace SrpEngine.WebGL
{
    /// <summary>
    /// Each record is 14 bytes: two Int32 vector ids, four single-byte settings and one Int16
    /// count.
    /// </summary>
    public class RGUIGridLayoutGroupDatas
    {
        public struct GridLayoutGroupItem
        {
            public int paddingVecId;
            public int cellSizeAndSpacingVecId;
            public byte startCorner;
            public byte startAxis;
            public byte childAlignment;
            public byte constraint;
            public short constraintCount;
        }


        /// <summary>
        /// Replaced as a whole by every ReadBuffer call. GetItem before the first ReadBuffer throws
        /// because the array is still null.
        /// </summary>
        static GridLayoutGroupItem[] datas;

        /// <summary>
        /// Reads count records, packed back to back from offset, using BitConverter in the
        /// machine's byte order. For example, count 2 at offset 100 reads bytes 100 to 127, and the
        /// second record starts at 114.
        /// </summary>
        public static void ReadBuffer(int count, byte[] buffer, int offset)
        {
            var po = offset;
            datas = new GridLayoutGroupItem[count];
            for (int i = 0; i < count; ++i)
            {
                GridLayoutGroupItem data = new GridLayoutGroupItem();

                data.paddingVecId = BitConverter.ToInt32(buffer, po);
                po += 4;

                data.cellSizeAndSpacingVecId = BitConverter.ToInt32(buffer, po);
                po += 4;

                data.startCorner = buffer[po];
                po++;

                data.startAxis = buffer[po];
                po++;

                data.childAlignment = buffer[po];
                po++;

                data.constraint = buffer[po];
                po++;

                data.constraintCount = BitConverter.ToInt16(buffer, po);
                po += 2;


                datas[i] = data;

            }
            // Reports the starting offset and the record count through the error log once all
            // records are parsed.
            Debug.LogErrorFormat("[RGUIGridLayoutGroupDatas] ReadBuffer，{0},  个数：{1}", offset, count);
        }

        /// <summary>
        /// index must be below the count passed to the last ReadBuffer, or the array access throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static GridLayoutGroupItem GetItem(int index)
        {
            return datas[index];
        }
    }

    public class RGUIGridLayoutGroup : RGUILayoutGroup
    {
        Vector2 cellSize;
        Vector2 spacing;
        Corner startCorner;
        Axis startAxis;
        Constraint constraint;
        int constraintCount;

        /// <summary>
        /// The values encode the corner as two bits: bit 0 set means a right corner and bit 1 set
        /// means a lower corner. SetCellsAlongAxis splits them with % 2 and / 2.
        /// </summary>
        public enum Corner
        {
            UpperLeft = 0,
            UpperRight = 1,
            LowerLeft = 2,
            LowerRight = 3
        }
        public enum Axis
        {
            Horizontal = 0,
            Vertical = 1
        }
        public enum Constraint
        {
            Flexible = 0,
            FixedColumnCount = 1,
            FixedRowCount = 2
        }

        /// <summary>
        /// The padding vector's x, y, z and w become the left, right, top and bottom values of a
        /// RectOffset, each truncated to an int.
        /// </summary>
        public override void ReadInPool(int index)
        {
            base.ReadInPool(index);

            var param = RGUIGridLayoutGroupDatas.GetItem(index);

            var vec4 = RGUIDatas.GetVector4(param.paddingVecId);
            padding = new RectOffset((int)vec4.x, (int)vec4.y, (int)vec4.z, (int)vec4.w);

            // One Vector4 carries both settings: xy is the cell size and zw is the spacing.
            var cellSizeAndSpacing = RGUIDatas.GetVector4(param.cellSizeAndSpacingVecId);
            cellSize = new Vector2(cellSizeAndSpacing.x, cellSizeAndSpacing.y);
            spacing = new Vector2(cellSizeAndSpacing.z, cellSizeAndSpacing.w);

            // The raw bytes are cast to the enums unchecked, so any byte value produces an enum
            // value.
            startCorner = (Corner)param.startCorner;
            startAxis = (Axis)param.startAxis;

            childAlignment = (TextAnchor)param.childAlignment;

            constraint = (Constraint)param.constraint;
            constraintCount = param.constraintCount;



        }

        /// <summary>
        /// The order matters. CalcLayoutElementNodes runs before the four passes that read
        /// childNods, and the input passes run before the two set passes.
        /// </summary>
        public override void OnLayout()
        {
            base.OnLayout();

            CalcLayoutElementNodes();

            CalculateLayoutInputHorizontal();
            CalculateLayoutInputVertical();
            SetLayoutHorizontal();
            SetLayoutVertical();
        }


        /// <summary>
        /// Minimum and preferred widths are padding plus columns × (cell + spacing) minus one
        /// trailing spacing. With 10 children, 100-wide cells, 10 spacing and 20 horizontal
        /// padding, Flexible mode gives a minimum of 1 column (120) and a preferred ceil(√10) = 4
        /// columns (450).
        /// </summary>
        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();

            int minColumns = 0;
            int preferredColumns = 0;
            if (constraint == Constraint.FixedColumnCount)
            {
                minColumns = preferredColumns = constraintCount;
            }
            else if (constraint == Constraint.FixedRowCount)
            {
                // The −0.001 keeps an exact quotient from rounding up through float error. For
                // example, 6 children in 3 rows gives 1.999, which rounds up to 2 columns.
                minColumns = preferredColumns =Mathf.CeilToInt(childNods.Count / (float)constraintCount - 0.001f);
            }
            else
            {
                minColumns = 1;
                preferredColumns =Mathf.CeilToInt(Mathf.Sqrt(childNods.Count));
            }

            // The last argument selects axis 0, the horizontal axis.
            SetLayoutInputForAxis(
                padding.horizontal + (cellSize.x + spacing.x) * minColumns - spacing.x,
                padding.horizontal + (cellSize.x + spacing.x) * preferredColumns - spacing.x,
                -1, 0);
        }

        public override void CalculateLayoutInputVertical()
        {
            int minRows = 0;
            if (constraint == Constraint.FixedColumnCount)
            {
                minRows = Mathf.CeilToInt(childNods.Count / (float)constraintCount - 0.001f);
            }
            else if (constraint == Constraint.FixedRowCount)
            {
                minRows = constraintCount;
            }
            else
            {
                // Flexible mode derives the column count from the current width. One spacing is
                // added back because the last column has none after it. For example, a width of
                // 450 with padding 20, cell 100 and spacing 10 gives floor(440.001 / 110) = 4
                // columns, so 10 children need 3 rows.
                float width = node.rectTransform.rect.size.x;
                int cellCountX = Mathf.Max(1, Mathf.FloorToInt((width - padding.horizontal + spacing.x + 0.001f) / (cellSize.x + spacing.x)));
                minRows = Mathf.CeilToInt(childNods.Count / (float)cellCountX);
            }

            // Minimum and preferred heights are the same value.
            float minSpace = padding.vertical + (cellSize.y + spacing.y) * minRows - spacing.y;
            SetLayoutInputForAxis(minSpace, minSpace, -1, 1);
        }

        public override void SetLayoutHorizontal()
        {
            SetCellsAlongAxis(0);
        }

        public override void SetLayoutVertical()
        {
            SetCellsAlongAxis(1);
        }

        /// <summary>
        /// The axis 0 pass only anchors and sizes each child. The axis 1 pass works out the grid
        /// dimensions and places every child on both axes.
        /// </summary>
        private void SetCellsAlongAxis(int axis)
        {
            int cellNumber = childNods.Count;
            if (axis == 0)
            {
                // Only set the sizes
                for (int i = 0; i < cellNumber; i++)
                {
                    RectTransform rect = childNods[i].rectTransform;

                    // Registers anchors, anchored position and size delta as driven by this node's
                    // entity through the DrivenRectTransformTracker.
                    m_Tracker.Add(node.entity, rect,
                    DrivenTransformProperties.Anchors |
                    DrivenTransformProperties.AnchoredPosition |
                    DrivenTransformProperties.SizeDelta);

                    // Vector2.up is (0, 1), so each child is anchored at the parent's top-left
                    // corner.
                    rect.anchorMin = Vector2.up;
                    rect.anchorMax = Vector2.up;
                    rect.sizeDelta = cellSize;
                }
                return;
            }

            float width = node.rectTransform.rect.size.x;
            float height = node.rectTransform.rect.size.y;


            int cellColCount = 1;
            int cellRowCount = 1;
            // Ceiling division for the other dimension: 7 children with 3 columns give 7 / 3 + 1 =
            // 3 rows. Up to constraintCount children stay in a single row or column.
            if (constraint == Constraint.FixedColumnCount)
            {
                cellColCount = constraintCount;

                if (cellNumber > cellColCount)
                    cellRowCount = cellNumber / cellColCount + (cellNumber % cellColCount > 0 ? 1 : 0);
            }
            else if (constraint == Constraint.FixedRowCount)
            {
                cellRowCount = constraintCount;

                if (cellNumber > cellRowCount)
                    cellColCount = cellNumber / cellRowCount + (cellNumber % cellRowCount > 0 ? 1 : 0);
            }
            else
            {
                // A non-positive step means no limit, so the count becomes int.MaxValue and is
                // clamped to the child count further down.
                if (cellSize.x + spacing.x <= 0)
                    cellColCount = int.MaxValue;
                else
                    cellColCount = Mathf.Max(1, Mathf.FloorToInt((width - padding.horizontal + spacing.x + 0.001f) / (cellSize.x + spacing.x)));

                if (cellSize.y + spacing.y <= 0)
                    cellRowCount = int.MaxValue;
                else
                    cellRowCount = Mathf.Max(1, Mathf.FloorToInt((height - padding.vertical + spacing.y + 0.001f) / (cellSize.y + spacing.y)));
            }

            // UpperRight (1) gives x = 1, y = 0; LowerLeft (2) gives x = 0, y = 1; LowerRight (3)
            // gives x = 1, y = 1.
            int cornerX = (int)startCorner % 2;
            int cornerY = (int)startCorner / 2;

            int cellsPerMainAxis, actualCellCountX, actualCellCountY;
            // The actual counts shrink the grid to the cells in use. With a horizontal start, 3
            // columns and 2 children, actualCellCountX is clamp(3, 1, 2) = 2 and actualCellCountY
            // is clamp(1, 1, ceil(2/3) = 1) = 1.
            if (startAxis == Axis.Horizontal)
            {
                cellsPerMainAxis = cellColCount;
                actualCellCountX = Mathf.Clamp(cellColCount, 1, cellNumber);
                actualCellCountY = Mathf.Clamp(cellRowCount, 1, Mathf.CeilToInt(cellNumber / (float)cellsPerMainAxis));
            }
            else
            {
                cellsPerMainAxis = cellRowCount;
                actualCellCountY = Mathf.Clamp(cellRowCount, 1, cellNumber);
                actualCellCountX = Mathf.Clamp(cellColCount, 1, Mathf.CeilToInt(cellNumber / (float)cellsPerMainAxis));
            }



            // The size of the block the cells occupy: 3 cells of 100 with spacing 10 need 320.
            Vector2 requiredSpace = new Vector2(
                actualCellCountX * cellSize.x + (actualCellCountX - 1) * spacing.x,
                actualCellCountY * cellSize.y + (actualCellCountY - 1) * spacing.y
            );
            Vector2 startOffset = new Vector2(
                GetStartOffset(0, requiredSpace.x),
                GetStartOffset(1, requiredSpace.y)
            );

            // Assigns each child a grid slot. With a horizontal start and 3 per row, i = 4 lands
            // at column 1, row 1. A right start corner mirrors the column, so i = 0 moves from
            // column 0 to column 2 in a 3-wide grid.
            for (int i = 0; i < cellNumber; i++)
            {
                int positionX;
                int positionY;
                if (startAxis == Axis.Horizontal)
                {
                    positionX = i % cellsPerMainAxis;
                    positionY = i / cellsPerMainAxis;
                }
                else
                {
                    positionX = i / cellsPerMainAxis;
                    positionY = i % cellsPerMainAxis;
                }

                if (cornerX == 1)
                    positionX = actualCellCountX - 1 - positionX;
                if (cornerY == 1)
                    positionY = actualCellCountY - 1 - positionY;

                // Vector2 indexers: [0] is x and [1] is y.
                SetChildAlongAxis(childNods[i].rectTransform, 0, startOffset.x + (cellSize[0] + spacing[0]) * positionX, cellSize[0]);
                SetChildAlongAxis(childNods[i].rectTransform, 1, startOffset.y + (cellSize[1] + spacing[1]) * positionY, cellSize[1]);
            }
        }




        /// <summary>
        /// Copies the current settings out to the caller. constraintCount is not among the returned
        /// values.
        /// </summary>
        public void GetInspectorInfo(
      out RectOffset padding,

     out Vector2 cellSize, 

     out Vector2 spacing,
     out  Corner startCorner, 
     out  Axis startAxis,
     out TextAnchor childAlignment,

     out  Constraint constraint
            )
        {

            padding =  this.padding;
            cellSize = this.cellSize;
            spacing =  this.spacing;
            startCorner = this.startCorner;
            startAxis = this.startAxis;
            childAlignment = this.childAlignment;  
            constraint = this.constraint;
        }
    }
}
