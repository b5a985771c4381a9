/*
 * Describes one tab detail: its title and display order, plus a prop and a ZENDALIX application,
 * each linked by id and by navigation property.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class TabDetailDTO
    {
        public int TabDetailId { get; set; }
        public string Title { get; set; }
        public int DisplayOrder { get; set; }
        public int PropId { get; set; }
        public PropDTO Prop { get; set; }
        public int ZENDALIXApplicationId { get; set; }
        public ZENDALIXApplicationDTO ZENDALIXApplication { get; set; }
    }
}
