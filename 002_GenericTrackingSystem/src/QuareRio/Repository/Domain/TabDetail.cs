/*
 * Titled, ordered entry tied to a Prop and a ZENDALIXApplication by plain ids.
 */
namespace QuareRio.Repository.Domain
{
    public class TabDetail
    {
        public int TabDetailId { get; set; }
        public string Title { get; set; }
        public int DisplayOrder { get; set; }
        public int PropId { get; set; }
        public int ZENDALIXApplicationId { get; set; }

    }

}
