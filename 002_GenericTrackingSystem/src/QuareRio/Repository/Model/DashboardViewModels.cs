namespace QuareRio.Repository.Model
{
    /// <summary>
    /// The columns a program's dashboard shows.
    /// </summary>
    public class DashboardConfig
    {
    }

    /// <summary>
    /// A feature of a program page, as the page feature view shows it.
    /// </summary>
    public class ProgramPageFeatureInfo
    {
    }
}
