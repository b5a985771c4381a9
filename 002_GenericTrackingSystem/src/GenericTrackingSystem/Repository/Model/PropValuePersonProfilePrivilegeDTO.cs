/*
 * Ties a person profile and a program privilege to one stored property value, giving each link as
 * an id and as an optional nested object.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class PropValuePersonProfilePrivilegeDTO
    {
        public int PropValuePersonProfilePrivilegeId { get; set; }
        public int PropValueId { get; set; }
        public PropValueDTO PropValue { get; set; }
        public int PersonProfileId { get; set; }
        public PersonProfileDTO PersonProfile { get; set; }
        public int PersonProgramPrivilegeId { get; set; }
        public PersonProgramPrivilegeDTO PersonProgramPrivilege { get; set; }
    }
}
