namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A feature a program page can show.
    /// </summary>
    public class PageFeature
    {
        public int PageFeatureId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
    }
}
