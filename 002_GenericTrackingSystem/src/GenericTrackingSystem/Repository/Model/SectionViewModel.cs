/*
 * Wraps a section with system and program names, a property count, and delete and clone-to flags,
 * all set by the code that builds it.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class SectionViewModel
    {
        public SectionDTO Section { get; set; }
        public string SystemName { get; set; }
        public string ProgramName { get; set; }
        public int PropertyCount { get; set; }
        public bool CanDelete { get; set; }
        public bool CanCloneTo { get; set; }
    }
}
