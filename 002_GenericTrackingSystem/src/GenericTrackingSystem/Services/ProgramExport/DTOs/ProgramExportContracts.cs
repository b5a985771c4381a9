/*
 * Data-transfer records for shared configuration entities. Every class derives from
 * ExportEntityDto and adds the entity's own fields as plain settable properties, with no logic of
 * its own. Every class except DeferredExportItemDto has an integer key named after the entity and
 * a ShortName. DataTypeDto, PersonProfileDto, PersonProgramAccessDto and PersonProgramPrivilegeDto
 * also carry creator and last-updater ids with their timestamps.
 */
namespace GenericTrackingSystem.Services.ProgramExport.DTOs
{
    public class PageFeatureDto : ExportEntityDto
    {
        public int PageFeatureId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
    }

    public class DataTypeDto : ExportEntityDto
    {
        public int DataTypeId { get; set; }
        public string ShortName { get; set; }
        /// <summary>
        /// The audit fields are non-nullable, so a DTO built without them holds 0 and
        /// DateTime.MinValue rather than null.
        /// </summary>
        public int CreatedById { get; set; }
        public System.DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public System.DateTime LastUpdatedDateTime { get; set; }
    }

    public class ElementTypeDto : ExportEntityDto
    {
        public int ElementTypeId { get; set; }
        public string ShortName { get; set; }
        /// <summary>
        /// These flags are all non-nullable bools, so a missing value reads as false.
        /// </summary>
        public bool CanHaveMultiValue { get; set; }
        public bool Active { get; set; }
        public bool AllowDuplicate { get; set; }
        public bool AllowGrid { get; set; }
        public bool AllowTabs { get; set; }
    }

    public class PersonProfileDto : ExportEntityDto
    {
        public int PersonProfileId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public int CreatedById { get; set; }
        public System.DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public System.DateTime LastUpdatedDateTime { get; set; }
    }

    public class PersonProgramAccessDto : ExportEntityDto
    {
        public int PersonProgramAccessId { get; set; }
        public string ShortName { get; set; }
        public int CreatedById { get; set; }
        public System.DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public System.DateTime LastUpdatedDateTime { get; set; }
    }

    public class PersonProgramPrivilegeDto : ExportEntityDto
    {
        public int PersonProgramPrivilegeId { get; set; }
        public string ShortName { get; set; }
        public bool ForPrograms { get; set; }
        public int CreatedById { get; set; }
        public System.DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public System.DateTime LastUpdatedDateTime { get; set; }
    }

    public class EmailTemplateDto : ExportEntityDto
    {
        public int EmailTemplateId { get; set; }
        public string ShortName { get; set; }
        public string MailFrom { get; set; }
        public string MailTo { get; set; }
        public string MailSubject { get; set; }
        public string MailBody { get; set; }
        public string MailCC { get; set; }
        public string MailBCC { get; set; }
        public bool MailApplicationCreator { get; set; }
    }

    /// <summary>
    /// Declares no members, so it carries only what ExportEntityDto defines.
    /// </summary>
    public class DeferredExportItemDto : ExportEntityDto
    {
    }
}
