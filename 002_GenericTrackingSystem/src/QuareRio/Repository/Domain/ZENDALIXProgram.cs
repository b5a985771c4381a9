/*
 * Holds one program of a system with its settings, its sections, workflows, applications and email
 * template links, and who created and last changed it.
 */
using System;
using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A program of a system: its sections, workflows and applications.
    /// </summary>
    public class ZENDALIXProgram
    {
        public int ZENDALIXProgramId { get; set; }
        public int ZENDALIXSystemId { get; set; }
        public ZENDALIXSystem ZENDALIXSystem { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public bool RequireContractNumber { get; set; }
        public bool AllowsDraftSaveWithoutValidation { get; set; }
        /// <summary>
        /// Both ids are nullable, so a program may have no navigation or no program type; the
        /// matching navigation property is then null.
        /// </summary>
        public int? NavigationId { get; set; }
        public Navigation Navigation { get; set; }
        public int? ProgramTypeId { get; set; }
        public ProgramType ProgramType { get; set; }
        /// <summary>
        /// None of these lists is initialized here, so each one is null on a new object until it is
        /// set or loaded.
        /// </summary>
        public List<Section> Sections { get; set; }
        public List<Workflow> Workflows { get; set; }
        public List<ZENDALIXApplication> Applications { get; set; }
        public List<EmailTemplateProgram> EmailTemplatePrograms { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
