/*
 * Result of a delete: an error flag and a message text.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class DeleteMessageDTO
    {
        public bool HasError { get; set; }
        public string Message { get; set; }
    }
}
