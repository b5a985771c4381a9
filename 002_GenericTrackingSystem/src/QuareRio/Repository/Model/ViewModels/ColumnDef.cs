namespace QuareRio.Repository.Model.ViewModels
{
    /// <summary>
    /// One column definition of a dashboard grid.
    /// </summary>
    public class ColumnDef
    {
    }
}
