namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// This Entity is associated with the data transfer of the QuareRio.Repository.Domain.NavigationPrivileges table.
    /// </summary>
    public class NavigationPrivilegesDTO
    {

        public int NavigationPrivilegeId { get; set; }

        public int NavigationId { get; set; }
        public int? PersonProfileId { get; set; }
        public int? PeopleId { get; set; }

        public NavigationDTO Navigation { get; set; }
        public PersonProfileDTO PersonProfile { get; set; }
        public PeopleDTO People { get; set; }
    }
}
