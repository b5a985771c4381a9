/*
 * Joins one batch email to one ZENDALIX program, holding each as both an id and an object, with an
 * Active flag.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class BatchEmailProgramDTO
    {
        public int BatchEmailProgramId { get; set; }
        public ZENDALIXProgramDTO ZENDALIXProgram { get; set; }
        public int ZENDALIXProgramId { get; set; }
        public BatchEmailDTO BatchEmail { get; set; }
        public int BatchEmailId { get; set; }
        public bool Active { get; set; }
    }
}
