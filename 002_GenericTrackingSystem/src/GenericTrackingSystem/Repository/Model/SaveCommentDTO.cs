/*
 * Carries a comment with its ids and timestamp, all as strings, so any number or date parsing is
 * left to whoever reads them.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class SaveCommentDTO
    {
        public string ExistingId { get; set; }
        public string ApplicationId { get; set; }
        public string TimeStamp { get; set; }
        public string Comment { get; set; }
        public string PropId { get; set; }
        public string SectionId { get; set; }
    }
}
