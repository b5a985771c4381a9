/*
 * Links one template to one program, with an active flag and the template applications that hang
 * off that link.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A program a template is used in.
    /// </summary>
    public class TemplateProgram
    {
        public int TemplateProgramId { get; set; }
        public int TemplateId { get; set; }
        public Template Template { get; set; }
        public int ZENDALIXProgramId { get; set; }
        /// <summary>
        /// ForeignKey names ZENDALIXProgramId as the key column behind the Program navigation.
        /// </summary>
        [ForeignKey("ZENDALIXProgramId")]
        public ZENDALIXProgram Program { get; set; }
        public bool IsActive { get; set; }
        public List<TemplateApplication> TemplateApplications { get; set; }
    }
}
