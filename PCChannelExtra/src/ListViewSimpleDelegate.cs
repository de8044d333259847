using UnityEngine;

/// <summary>
/// Delegates a list view asks for its cell count, each cell's size and refreshing a cell.
/// </summary>
public class ListViewSimpleDelegate : MonoBehaviour
{
    public delegate int NumberOfCellsDelegate();
    public delegate float CellSizeDelegate(int index);
    public delegate void CellRefreshDelegate(int index, GameObject cell);

    public NumberOfCellsDelegate NumberOfCellsDel;
    public CellSizeDelegate CellSizeDel;
    public CellRefreshDelegate CellRefreshDel;
}
