/*
 * Pairs a program with its application and section counts and the admin and delete flags shown
 * beside it.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class ZENDALIXProgramViewModel
    {
        public ZENDALIXProgramDTO ZENDALIXProgram { get; set; }
        public int ApplicationCount { get; set; }
        public int SectionCount { get; set; }
        public bool IsProgramAdmin { get; set; }
        public bool CanDelete { get; set; }
    }
}
