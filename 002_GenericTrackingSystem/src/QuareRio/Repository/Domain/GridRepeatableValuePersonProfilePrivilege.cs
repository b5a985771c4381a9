namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// The privilege a person profile has on one grid value.
    /// </summary>
    public class GridRepeatableValuePersonProfilePrivilege
    {
        public int GridRepeatableValuePersonProfilePrivilegeId { get; set; }
        public int GridRepeatableValueId { get; set; }
        public GridRepeatableValue GridRepeatableValue { get; set; }
        public int PersonProfileId { get; set; }
        public PersonProfile PersonProfile { get; set; }
        public int PersonProgramPrivilegeId { get; set; }
        public PersonProgramPrivilege PersonProgramPrivilege { get; set; }
    }
}
