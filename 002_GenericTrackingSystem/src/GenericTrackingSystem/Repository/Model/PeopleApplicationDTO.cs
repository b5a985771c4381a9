namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// This Entity is associated with the data transfer of the QuareRio.Repository.Domain.PeopleApplication table.
    /// </summary>
    public class PeopleApplicationDTO
    {
        public int PeopleApplicationId { get; set; }
        public int PeopleId { get; set; }
        public ZENDALIXApplicationDTO ZENDALIXApplication { get; set; }
        public int ZENDALIXApplicationId { get; set; }
        public int CreatedById { get; set; }
        public System.DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public System.DateTime LastUpdatedDateTime { get; set; }
    }
}
