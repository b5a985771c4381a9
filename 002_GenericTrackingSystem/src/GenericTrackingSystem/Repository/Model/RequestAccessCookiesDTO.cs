/*
 * Holds three integer ids: person, program and application.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class RequestAccessCookiesDTO
    {
        public int PeopleId { get; set; }
        public int ZENDALIXProgramId { get; set; }
        public int ZENDALIXApplicationId { get; set; }
    }
}
