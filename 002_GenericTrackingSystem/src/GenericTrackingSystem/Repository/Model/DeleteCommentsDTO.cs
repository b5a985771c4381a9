/*
 * Comment and prop ids are strings here, the section id an int.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class DeleteCommentsDTO
    {
        public string CommentId { get; set; }
        public string PropId { get; set; }
        public int SectionId { get; set; }
    }
}
