namespace PritaVio;

public partial class CViewCell
{
    /// <summary>
    /// Platform tweaks of the cell's native view go here; a target without a native cell has none.
    /// </summary>
    void CExpandableViewCell_HandlerChanged(object? sender, EventArgs e)
    {
    }
}
