/*
 * Names a page feature by id, short name and description.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class PageFeatureDTO
    {
        public int PageFeatureId { get; set; }
        public string ShortName{ get; set; }
        public string Description { get; set; }
    }
}
