/*
 * Maps one row that grants access to a Navigation entry. NavigationId is required, and the row may
 * also point to a PersonProfile, a People record, both or neither.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class NavigationPrivileges
    {
        [Required]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int NavigationPrivilegeId { get; set; }

        [Required]
        public int NavigationId { get; set; }

        /// <summary>
        /// Both keys are nullable, and nothing here requires either to be set.
        /// </summary>
        public int? PersonProfileId { get; set; }
        public int? PeopleId { get; set; }

        [ForeignKey("NavigationId")]
        public virtual Navigation Navigation { get; set; }
        [ForeignKey("PersonProfileId")]
        public virtual PersonProfile PersonProfile { get; set; }
        [ForeignKey("PeopleId")]
        public virtual People People { get; set; }
    }
}
