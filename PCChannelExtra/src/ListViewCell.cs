using EnhancedUI.EnhancedScroller;

/// <summary>
/// A list cell refreshed through its RefreshCell delegate.
/// </summary>
public class ListViewCell : EnhancedScrollerCellView
{
    public delegate void RefreshCell(ListViewCell cell, int dataIndex);

    public RefreshCell refreshCell;

    public override void RefreshCellView()
    {
        if (refreshCell != null)
            refreshCell(this, dataIndex);
    }
}
