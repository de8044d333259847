using UnityEngine;

/// <summary>
/// Delegates a page view asks for its page count and for refreshing and recycling page cells.
/// </summary>
public class PageViewSimpleDelegate : MonoBehaviour
{
    public delegate int NumberOfCellsDelegate();
    public delegate void CellRefreshDelegate(int index, GameObject cell);
    public delegate void CellRecycleDelegate(int index, GameObject cell);

    public NumberOfCellsDelegate NumberOfCellsDel;
    public CellRefreshDelegate CellRefreshDel;
}
