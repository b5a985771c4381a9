namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// A custom report filter group of a program, as the report editor shows it.
    /// </summary>
    public class ProgramFilterGroupViewModel
    {
    }
}
