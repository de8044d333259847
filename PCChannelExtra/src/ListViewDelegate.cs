/*
 * Each interface method ignores the scroller argument except GetCellView. Each forwards to its
 * delegate field when one is set and otherwise returns a neutral value.
 */
using EnhancedUI.EnhancedScroller;

/// <summary>
/// Feeds an EnhancedScroller from delegates: the cell count, each cell's size and each cell view.
/// </summary>
public class ListViewDelegate : IEnhancedScrollerDelegate
{
    public delegate int NumberOfCellsDelegate();
    public delegate float CellViewSizeDelegate(int dataIndex);
    public delegate EnhancedScrollerCellView CellViewDelegate(EnhancedScroller scroller, int dataIndex, int cellIndex);

    public NumberOfCellsDelegate numberOfCellsDel;
    public CellViewSizeDelegate cellViewSizeDel;
    public CellViewDelegate cellViewDel;

    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        // With no count delegate the list reports zero cells.
        return numberOfCellsDel != null ? numberOfCellsDel() : 0;
    }

    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        // An unset size delegate gives every cell a size of 0.
        return cellViewSizeDel != null ? cellViewSizeDel(dataIndex) : 0f;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        // The cellIndex is passed through unchanged alongside dataIndex, so the delegate can tell
        // a view slot apart from the data it shows.
        return cellViewDel != null ? cellViewDel(scroller, dataIndex, cellIndex) : null;
    }
}
