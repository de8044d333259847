/// <summary>
/// Cells of the logic map, one cell type per cell, row by row. MoveableObject.SetLogicMap places
/// it in the world.
/// </summary>
public class GridFindWay
{
    private readonly byte[] cells;

    public GridFindWay(byte[] cells)
    {
        this.cells = cells;
    }

    /// <summary>
    /// A cell outside the map is blocked (0).
    /// </summary>
    public int GetCellType(int index)
    {
        if (cells == null || index < 0 || index >= cells.Length)
            return 0;
        return cells[index];
    }
}
