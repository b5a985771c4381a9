/*
 * Identifies an uploaded document to delete by prop, application, file name, user guid and row
 * number.
 */
namespace GenericTrackingSystem.Repository.Model
{ 
    public class DeleteUploadDocumentDTO
    {
        public int PropId { get; set; }
        public int AppId { get; set; }
        public string FileName { get; set; }
        public string UserGuid { get; set; }
        public int RowNumber { get; set; }
    }
}
