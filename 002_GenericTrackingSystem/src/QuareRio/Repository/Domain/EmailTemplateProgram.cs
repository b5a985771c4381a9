/*
 * Links an e-mail template to a program, with IsActive switching the link.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A program an e-mail template is used in.
    /// </summary>
    public class EmailTemplateProgram
    {
        public int EmailTemplateProgramId { get; set; }
        public int EmailTemplateId { get; set; }
        public EmailTemplate EmailTemplate { get; set; }
        public int ZENDALIXProgramId { get; set; }
        /// <summary>
        /// Needed because the navigation is named Program, so the naming rule would look for
        /// ProgramId.
        /// </summary>
        [ForeignKey("ZENDALIXProgramId")]
        public ZENDALIXProgram Program { get; set; }
        public bool IsActive { get; set; }
    }
}
