/*
 * Three-way link joining a PropValue, a PersonProfile and a PersonProgramPrivilege, each by a
 * required integer id and a matching navigation. It has no audit fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class PropValuePersonProfilePrivilege
    {
        public int PropValuePersonProfilePrivilegeId { get; set; }

        public int PropValueId { get; set; }

        public PropValue PropValue { get; set; }

        public int PersonProfileId { get; set; }

        public PersonProfile PersonProfile { get;  set; }

        public int PersonProgramPrivilegeId { get; set; }

        public PersonProgramPrivilege PersonProgramPrivilege { get; set; }
    }
}
