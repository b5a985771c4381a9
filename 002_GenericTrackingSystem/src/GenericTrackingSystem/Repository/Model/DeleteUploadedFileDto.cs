/*
 * Identifies an uploaded file to delete by id, with its prop, question, tab detail and row.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class DeleteUploadedFileDto
    {
        public int FileId { get; set; }
        public int PropId { get; set; }
        public int QuestionId { get; set; }
        public int TabDetailId { get; set; }
        public int RowNumber { get; set; }
    }
}
