/*
 * Names an external source; Active starts as true on a new instance.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class ExternalSourceDTO
    {
        public int ExternalSourceId { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; } = true;
    }
}
