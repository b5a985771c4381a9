/*
 * Links one grid cell value to a person profile and a program privilege. Each link is carried as
 * both an id and an object, along with the privilege's short name as text.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class GridRepeatableValuePersonProfilePrivilegeDTO
    {
        public int GridRepeatableValuePersonProfilePrivilegeId { get; set; }
        public int GridRepeatableValueId { get; set; }
        public GridRepeatableValueDTO GridRepeatableValue { get; set; }
        public int PersonProfileId { get; set; }
        public PersonProfileDTO PersonProfile { get; set; }
        public int PersonProgramPrivilegeId { get; set; }
        public PersonProgramPrivilegeDTO PersonProgramPrivilege { get; set; }
        public string PersonProgramPrivilegeShortName { get; set; }
    }
}
