using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Nirvana
{
    /// <summary>
    /// A list that asks its delegates for the cell count, each cell and its size, and stacks
    /// the cells down from the top; on reload it hands the old cells back to be recycled.
    /// </summary>
    public class ListView : UIBehaviour
    {
        public delegate GameObject GetCellDelegate(int index);
        public delegate int CellCountDelegate();
        public delegate float GetCellSizeDelegate(int index);
        public delegate void RecycleCellDelegate(int index, GameObject cell);

        public GetCellDelegate getCellDelegate;
        public CellCountDelegate cellCountDelegate;
        public GetCellSizeDelegate getCellSizeDelegate;
        public RecycleCellDelegate recycleCellDelegate;

        private readonly List<GameObject> cells = new List<GameObject>();

        public void Reload()
        {
            if (recycleCellDelegate != null)
            {
                for (int i = 0; i < cells.Count; ++i)
                    recycleCellDelegate(i, cells[i]);
            }
            cells.Clear();

            int count = cellCountDelegate != null ? cellCountDelegate() : 0;
            float y = 0f;
            for (int i = 0; i < count; ++i)
            {
                GameObject cell = getCellDelegate(i);
                cell.transform.SetParent(transform, false);
                cell.transform.localPosition = new Vector3(0f, -y, 0f);
                y += getCellSizeDelegate != null ? getCellSizeDelegate(i) : 0f;
                cells.Add(cell);
            }
        }
    }
}
