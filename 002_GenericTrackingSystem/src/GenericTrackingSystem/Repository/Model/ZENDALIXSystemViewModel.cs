/*
 * Pairs a system with its program count and whether it can be deleted.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class ZENDALIXSystemViewModel
    {
        public ZENDALIXSystemDTO ZENDALIXSystem { get; set; }
        public int ProgramCount { get; set; }
        public bool CanDelete { get; set; }
    }
}
