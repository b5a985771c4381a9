/*
 * Defines the shape of an exported program package: a root object with version and type strings,
 * metadata, compatibility flags, six content sections and a set of checksums. ProgramExportPackage
 * creates every section, and each section creates its lists, so a new package has empty
 * collections rather than nulls. Program entities carry both the numeric ids of the rows they
 * reference and copies of those rows' short names or descriptions. All of them inherit shared key
 * and source fields from ExportEntityDto. Shared configuration, form definitions and program
 * configuration are held only as lists of DeferredExportItemDto, not as typed entities.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Services.ProgramExport.DTOs
{
    /// <summary>
    /// PackageVersion starts at "1.0" and PackageType at a fixed type string. Both are plain
    /// settable strings, and nothing in this type checks what they hold once replaced.
    /// </summary>
    public class ProgramExportPackage
    {
        // ============================================================
        // Program Export/Import Services DTOs
        // File: DTOs/ProgramExportPackage.cs
        // ============================================================

        public string PackageVersion { get; set; } = "1.0";

        public string PackageType { get; set; } = "ZENDALIXProgramConfiguration";

        public PackageMetadataDto Metadata { get; set; } = new PackageMetadataDto();

        public ImportCompatibilityDto Compatibility { get; set; } = new ImportCompatibilityDto();

        public ExportProgramDto Program { get; set; } = new ExportProgramDto();

        public ExportReferenceDataDto ReferenceData { get; set; } = new ExportReferenceDataDto();

        public ExportSharedConfigurationDto SharedConfiguration { get; set; } = new ExportSharedConfigurationDto();

        public ExportFormDefinitionDto FormDefinitions { get; set; } = new ExportFormDefinitionDto();

        public ExportProgramConfigurationDto ProgramConfiguration { get; set; } = new ExportProgramConfigurationDto();

        public DependencyMapDto DependencyMap { get; set; } = new DependencyMapDto();

        public PackageChecksumDto Checksums { get; set; } = new PackageChecksumDto();
    }

    /// <summary>
    /// Describes where the package came from. ExportedAtUtc holds DateTime.MinValue, and the two
    /// int ids hold 0, until they are assigned.
    /// </summary>
    public class PackageMetadataDto
    {
        public string SourceEnvironment { get; set; }

        public string SourceDatabase { get; set; }

        public string ExportedBy { get; set; }

        public int ExportedByPeopleId { get; set; }

        public DateTime ExportedAtUtc { get; set; }

        public string QuareRioVersion { get; set; }

        public string Notes { get; set; }

        public int SourceZENDALIXProgramId { get; set; }

        public string SourceProgramShortName { get; set; }
    }

    /// <summary>
    /// All four flags default to true, so only an explicit false turns one off; a package built in
    /// code reports every one of them as supported.
    /// </summary>
    public class ImportCompatibilityDto
    {
        public bool SupportsCloneGenerateIds { get; set; } = true;

        public bool SupportsMigrationPreserveIds { get; set; } = true;

        public bool RequiresValidation { get; set; } = true;

        public bool AllowsEditableJson { get; set; } = true;
    }

    /// <summary>
    /// Common fields inherited by the entity types in this file and by DependencyMapEntryDto.
    /// SourceId is nullable, even though most subclasses also declare their own non-nullable id,
    /// such as SectionId or PropId. These are separate properties, and nothing links their values.
    /// </summary>
    public abstract class ExportEntityDto
    {
        public bool IsSharedConfiguration { get; set; }

        public string NaturalKey { get; set; }

        /// <summary>
        /// Null is a valid value here, unlike the int ids on the subclasses, which fall back to 0.
        /// </summary>
        public int? SourceId { get; set; }

        public string SourceDisplayName { get; set; }
    }

    /// <summary>
    /// Refers to the system, navigation and program type by number, and repeats each one's short
    /// name in the matching ShortName field. NavigationId and ProgramTypeId are nullable while
    /// ZENDALIXSystemId is not, so only the system reference is guaranteed by the type to hold a
    /// number.
    /// </summary>
    public class ZendalixProgramDto : ExportEntityDto
    {
        public int ZENDALIXProgramId { get; set; }

        public int ZENDALIXSystemId { get; set; }

        public int? NavigationId { get; set; }

        public string ShortName { get; set; }

        public string Description { get; set; }

        public bool Active { get; set; }

        public bool RequireContractNumber { get; set; }

        public int CreatedById { get; set; }

        public DateTime CreatedDateTime { get; set; }

        public int LastUpdatedById { get; set; }

        public DateTime LastUpdatedDateTime { get; set; }

        public int? ProgramTypeId { get; set; }

        public bool AllowsDraftSaveWithoutValidation { get; set; }

        public string ZENDALIXSystemShortName { get; set; }

        public string NavigationShortName { get; set; }

        public string ProgramTypeShortName { get; set; }
    }

    /// <summary>
    /// DisplayOrder is nullable, so a section can carry no order value. ZENDALIXProgramId links
    /// back to the program by number only, with no name copy beside it.
    /// </summary>
    public class SectionDto : ExportEntityDto
    {
        public int SectionId { get; set; }

        public string ShortName { get; set; }

        public int ZENDALIXProgramId { get; set; }

        public int? DisplayOrder { get; set; }

        public string Description { get; set; }

        public int CreatedById { get; set; }

        public DateTime CreatedDateTime { get; set; }

        public int LastUpdatedById { get; set; }

        public DateTime LastUpdatedDateTime { get; set; }
    }

    /// <summary>
    /// DataTypeId and ElementTypeId are paired with DataTypeShortName and ElementTypeShortName.
    /// ElementClassId and IconClassId are strings despite their names. Properties named Required
    /// have three types across these classes: bool here, bool? on PropFormatDto and int on
    /// PropDisplayDto, so copying one to another needs a conversion.
    /// </summary>
    public class PropDto : ExportEntityDto
    {
        public int PropId { get; set; }

        public string ShortName { get; set; }

        public string Description { get; set; }

        public int DataTypeId { get; set; }

        public int ElementTypeId { get; set; }

        public bool Required { get; set; }

        public string DefaultValue { get; set; }

        public string PlaceHolder { get; set; }

        public string ElementClassId { get; set; }

        public string IconClassId { get; set; }

        public string IconAlignment { get; set; }

        public string ListOrientation { get; set; }

        public bool IsDeletable { get; set; }

        public bool AllowedInFilter { get; set; }

        public bool AllowedInSearchList { get; set; }

        public bool IsMultiValue { get; set; }

        public bool IsCommentRequired { get; set; }

        public string AutoPopulateSourceField { get; set; }

        public int CreatedById { get; set; }

        public DateTime CreatedDateTime { get; set; }

        public int LastUpdatedById { get; set; }

        public DateTime LastUpdatedDateTime { get; set; }

        public int? InitialQuestionNumber { get; set; }

        public string DataTypeShortName { get; set; }

        public string ElementTypeShortName { get; set; }
    }

    /// <summary>
    /// Joins a SectionId with a PropId and repeats them as SectionShortName, PropShortName and
    /// PropDescription. InRow, InColumn and ColSpan are plain ints with no range enforced here.
    /// Required and AutoPopulate are nullable, so null stays distinct from false.
    /// </summary>
    public class PropFormatDto : ExportEntityDto
    {
        public int PropFormatId { get; set; }

        public int SectionId { get; set; }

        public int PropId { get; set; }

        public bool IsLast { get; set; }

        public int InRow { get; set; }

        public int InColumn { get; set; }

        public int ColSpan { get; set; }

        /// <summary>
        /// A single string rather than a list; this type does not define its format.
        /// </summary>
        public string ElementValidationIds { get; set; }

        public string AlignmentOnScreen { get; set; }

        public string ElementClassId { get; set; }

        public string IconClassId { get; set; }

        public string IconAlignment { get; set; }

        public string ShortName { get; set; }

        public string Description { get; set; }

        public bool? Required { get; set; }

        public string PlaceHolder { get; set; }

        public int CreatedById { get; set; }

        public DateTime CreatedDateTime { get; set; }

        public int LastUpdatedById { get; set; }

        public DateTime LastUpdatedDateTime { get; set; }

        public bool? AutoPopulate { get; set; }

        public bool IsAuditable { get; set; }

        public bool IsInternalUseOnly { get; set; }

        public bool IsDoNotCopy { get; set; }

        public string SectionShortName { get; set; }

        public string PropShortName { get; set; }

        public string PropDescription { get; set; }
    }

    /// <summary>
    /// Joins a PropId with a ZENDALIXProgramId. Required is an int here, not a bool, so it can hold
    /// values other than 0 and 1.
    /// </summary>
    public class PropDisplayDto : ExportEntityDto
    {
        public int PropDisplayId { get; set; }

        public int PropId { get; set; }

        public int ZENDALIXProgramId { get; set; }

        public string ShortName { get; set; }

        public string Description { get; set; }

        public int Required { get; set; }

        public string PlaceHolder { get; set; }

        public int CreatedById { get; set; }

        public DateTime CreatedDateTime { get; set; }

        public int LastUpdatedById { get; set; }

        public DateTime LastUpdatedDateTime { get; set; }

        public string PropShortName { get; set; }

        public string PropDescription { get; set; }
    }

    /// <summary>
    /// FeatureCount and FeatureDetailCount are stored numbers, not computed from the
    /// ProgramPageFeatures or ProgramPageFeatureDetails lists. They can therefore disagree with
    /// those lists if they are set inconsistently.
    /// </summary>
    public class ProgramPageDto : ExportEntityDto
    {
        public int ProgramPageId { get; set; }

        public string ShortName { get; set; }

        public string Description { get; set; }

        public int ZENDALIXProgramId { get; set; }

        public int FeatureCount { get; set; }

        public int FeatureDetailCount { get; set; }

        public int CreatedById { get; set; }

        public DateTime CreatedDateTime { get; set; }

        public int LastUpdatedById { get; set; }

        public DateTime LastUpdatedDateTime { get; set; }
    }

    /// <summary>
    /// Joins a ProgramPageId with a PageFeatureId. ProgramPageShortName, PageFeatureShortName and
    /// PageFeatureDescription are readable copies of the referenced rows.
    /// </summary>
    public class ProgramPageFeatureDto : ExportEntityDto
    {
        public int ProgramPageFeatureId { get; set; }

        public int ProgramPageId { get; set; }

        public int PageFeatureId { get; set; }

        public string DefaultValue { get; set; }

        public int CreatedById { get; set; }

        public DateTime CreatedDateTime { get; set; }

        public int LastUpdatedById { get; set; }

        public DateTime LastUpdatedDateTime { get; set; }

        public string ProgramPageShortName { get; set; }

        public string PageFeatureShortName { get; set; }

        public string PageFeatureDescription { get; set; }
    }

    /// <summary>
    /// PropId is nullable, so a detail may have no prop. The four Prop text fields beside it mirror
    /// that prop's name, description, element type and data type.
    /// </summary>
    public class ProgramPageFeatureDetailDto : ExportEntityDto
    {
        public int ProgramPageFeatureDetailId { get; set; }

        public string ShortName { get; set; }

        public string DisplayName { get; set; }

        public int DisplayOrder { get; set; }

        public int ProgramPageFeatureId { get; set; }

        public string Default { get; set; }

        public int? PropId { get; set; }

        public int CreatedById { get; set; }

        public DateTime CreatedDateTime { get; set; }

        public int LastUpdatedById { get; set; }

        public DateTime LastUpdatedDateTime { get; set; }

        public string PropShortName { get; set; }

        public string PropDescription { get; set; }

        public string PropElementTypeShortName { get; set; }

        public string PropDataTypeShortName { get; set; }
    }

    /// <summary>
    /// PropId is nullable here but a plain int on WorkflowStepDto. A step therefore always holds a
    /// prop number, 0 if unset, while a workflow may hold none.
    /// </summary>
    public class WorkflowDto : ExportEntityDto
    {
        public int WorkflowId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public int ZENDALIXProgramId { get; set; }

        public bool Active { get; set; }

        public int? PropId { get; set; }
    }

    /// <summary>
    /// DisplayOrder defaults to 0, so steps that never had it set tie in order. DefaultStep and
    /// CausesValidation are independent flags.
    /// </summary>
    public class WorkflowStepDto : ExportEntityDto
    {
        public int WorkflowStepId { get; set; }

        public string Name { get; set; }

        public string DisplayText { get; set; }

        public string Description { get; set; }

        public int PropId { get; set; }

        public int WorkflowId { get; set; }

        public int DisplayOrder { get; set; }

        public bool DefaultStep { get; set; }

        public bool CausesValidation { get; set; }

        public string PropShortName { get; set; }

        public string WorkflowName { get; set; }
    }

    /// <summary>
    /// Pairs a CurrentStepId with a NextStepId inside one WorkflowId for one PersonProfileId, each
    /// with a name copy. ShouldSendEmail and SendEmail are two separate booleans. EmailTemplateId
    /// is nullable beside EmailTemplateName, so a template can be named without a number.
    /// PropActions is free text whose format this type does not define.
    /// </summary>
    public class WorkflowStepProcessDto : ExportEntityDto
    {
        public int WorkflowStepProcessId { get; set; }

        public int PersonProfileId { get; set; }

        public string PersonProfileShortName { get; set; }

        public int WorkflowId { get; set; }

        public int CurrentStepId { get; set; }

        public string CurrentStepName { get; set; }

        public int NextStepId { get; set; }

        public string NextStepName { get; set; }

        public bool ShouldSendEmail { get; set; }

        public string EmailTemplateName { get; set; }

        public int? EmailTemplateId { get; set; }

        public string PropActions { get; set; }

        public bool SendEmail { get; set; }

        public string WorkflowName { get; set; }
    }

    /// <summary>
    /// Combines program, workflow, person profile and step numbers. Only the workflow, profile and
    /// step have name copies; the program does not.
    /// </summary>
    public class WorkflowStepRestrictionsDto : ExportEntityDto
    {
        public int WorkflowStepRestrictionId { get; set; }

        public int ZENDALIXProgramId { get; set; }

        public int WorkflowId { get; set; }

        public int PersonProfileId { get; set; }

        public int WorkflowStepId { get; set; }

        public string WorkflowName { get; set; }

        public string PersonProfileShortName { get; set; }

        public string WorkflowStepName { get; set; }
    }

    /// <summary>
    /// Holds one program and its dependent rows as flat lists instead of nesting them. Children
    /// refer to parents through id fields, so a reference resolves only when the numbers match
    /// across lists. For example, a PropFormatDto with SectionId 5 belongs to the SectionDto whose
    /// SectionId is 5.
    /// </summary>
    public class ExportProgramDto
    {
        public ZendalixProgramDto Program { get; set; } = new ZendalixProgramDto();

        public List<SectionDto> Sections { get; set; } = new List<SectionDto>();

        public List<PropDto> Props { get; set; } = new List<PropDto>();

        public List<PropFormatDto> PropFormats { get; set; } = new List<PropFormatDto>();

        public List<PropDisplayDto> PropDisplays { get; set; } = new List<PropDisplayDto>();

        public List<ProgramPageDto> ProgramPages { get; set; } = new List<ProgramPageDto>();

        public List<ProgramPageFeatureDto> ProgramPageFeatures { get; set; } = new List<ProgramPageFeatureDto>();

        public List<ProgramPageFeatureDetailDto> ProgramPageFeatureDetails { get; set; } = new List<ProgramPageFeatureDetailDto>();

        public List<WorkflowDto> Workflows { get; set; } = new List<WorkflowDto>();

        public List<WorkflowStepDto> WorkflowSteps { get; set; } = new List<WorkflowStepDto>();

        public List<WorkflowStepProcessDto> WorkflowStepProcesses { get; set; } = new List<WorkflowStepProcessDto>();

        public List<WorkflowStepRestrictionsDto> WorkflowStepRestrictions { get; set; } = new List<WorkflowStepRestrictionsDto>();
    }

    /// <summary>
    /// Its element types carry ids matching fields on the program entities. For example,
    /// ProgramTypeDto.ProgramTypeId corresponds to ZendalixProgramDto.ProgramTypeId, and
    /// NavigationDto.NavigationId corresponds to ZendalixProgramDto.NavigationId.
    /// </summary>
    public class ExportReferenceDataDto
    {
        public List<ZendalixSystemDto> ZENDALIXSystems { get; set; } = new List<ZendalixSystemDto>();

        public List<ProgramTypeDto> ProgramTypes { get; set; } = new List<ProgramTypeDto>();

        public List<NavigationDto> Navigations { get; set; } = new List<NavigationDto>();

        public List<PageFeatureDto> PageFeatures { get; set; } = new List<PageFeatureDto>();

        public List<DataTypeDto> DataTypes { get; set; } = new List<DataTypeDto>();

        public List<ElementTypeDto> ElementTypes { get; set; } = new List<ElementTypeDto>();

        public List<PersonProfileDto> PersonProfiles { get; set; } = new List<PersonProfileDto>();

        public List<PersonProgramAccessDto> PersonProgramAccesses { get; set; } = new List<PersonProgramAccessDto>();

        public List<PersonProgramPrivilegeDto> PersonProgramPrivileges { get; set; } = new List<PersonProgramPrivilegeDto>();

        public List<EmailTemplateDto> EmailTemplates { get; set; } = new List<EmailTemplateDto>();
    }

    /// <summary>
    /// Every list here, and in the two configuration classes below, is typed as
    /// DeferredExportItemDto rather than as a dedicated class, so all of these rows share one item
    /// shape.
    /// </summary>
    public class ExportSharedConfigurationDto
    {
        public List<DeferredExportItemDto> PropLists { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> PropListValues { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> PropListValueLUs { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> PropCalcs { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> PropCalcProps { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> PropCalcActionValues { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> QuareRioEsaProgramMappings { get; set; } = new List<DeferredExportItemDto>();
    }

    /// <summary>
    /// Groups the form-layout lists into grid repeatable, data grid, tab and questionnaire
    /// families. Each list starts empty.
    /// </summary>
    public class ExportFormDefinitionDto
    {
        public List<DeferredExportItemDto> GridRepeatables { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> GridRepeatableProps { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> GridRepeatableContainerProperties { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> DataGridCollections { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> DataGridHdrs { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> DataGridHdrItems { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> DataGridHdrRows { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> DataGridRows { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> DataGridProps { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> DataGridCalcColumns { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> Tabs { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> TabDetails { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> TabProps { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> TabContainerProperties { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> Questionnaires { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> QuestionGroups { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> QuestionGroupFormats { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> Questions { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> QuestionProps { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> QuestionRules { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> QuestionnaireContainerProperties { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> QuestionnaireValidationProfiles { get; set; } = new List<DeferredExportItemDto>();
    }

    /// <summary>
    /// Like the two classes above, this class holds only lists of DeferredExportItemDto, each
    /// created empty.
    /// </summary>
    public class ExportProgramConfigurationDto
    {
        public List<DeferredExportItemDto> PersonPrograms { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> PersonSections { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> PersonProps { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> EmailTemplatePrograms { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> BatchEmailPrograms { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> CustomReportProgramAssocs { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> CustomReportFilterGroups { get; set; } = new List<DeferredExportItemDto>();

        public List<DeferredExportItemDto> TemplatePrograms { get; set; } = new List<DeferredExportItemDto>();
    }

    public class DependencyMapDto
    {
        public List<DependencyMapEntryDto> Entries { get; set; } = new List<DependencyMapEntryDto>();
    }

    /// <summary>
    /// Adds only EntityType to the inherited fields, so an entry records a type, natural key,
    /// source id and display name without the entity's data.
    /// </summary>
    public class DependencyMapEntryDto : ExportEntityDto
    {
        public string EntityType { get; set; }
    }

    /// <summary>
    /// Has one string per content section of ProgramExportPackage plus RootChecksum; Metadata and
    /// Compatibility have no slot. Every value is null until it is assigned.
    /// </summary>
    public class PackageChecksumDto
    {
        public string ProgramChecksum { get; set; }

        public string ReferenceDataChecksum { get; set; }

        public string SharedConfigurationChecksum { get; set; }

        public string FormDefinitionsChecksum { get; set; }

        public string ProgramConfigurationChecksum { get; set; }

        public string DependencyMapChecksum { get; set; }

        public string RootChecksum { get; set; }
    }

    /// <summary>
    /// AllowAutoCompleteOnForms is nullable, so a system row can leave it unset instead of true or
    /// false.
    /// </summary>
    public class ZendalixSystemDto : ExportEntityDto
    {
        public int ZENDALIXSystemId { get; set; }

        public string ShortName { get; set; }

        public string Description { get; set; }

        public bool Active { get; set; }

        public int CreatedById { get; set; }

        public DateTime CreatedDateTime { get; set; }

        public int LastUpdatedById { get; set; }

        public DateTime LastUpdatedDateTime { get; set; }

        public bool? AllowAutoCompleteOnForms { get; set; }
    }

    /// <summary>
    /// Uses IsActive where ZendalixProgramDto and ZendalixSystemDto use Active, so mapping code has
    /// to match each class by its own property name.
    /// </summary>
    public class ProgramTypeDto : ExportEntityDto
    {
        public int ProgramTypeId { get; set; }

        public string ShortName { get; set; }

        public string Description { get; set; }

        public bool IsActive { get; set; }
    }

    /// <summary>
    /// ParentNavigationId is a nullable int of the same kind as NavigationId, so a row can name a
    /// parent number or none. IconCLassId is a nullable int here, while the class id fields on
    /// props are strings.
    /// </summary>
    public class NavigationDto : ExportEntityDto
    {
        public int NavigationId { get; set; }

        public string Name { get; set; }

        public string ShortName { get; set; }

        public string Description { get; set; }

        public bool IsActive { get; set; }

        public int DisplayOrder { get; set; }

        public int? ParentNavigationId { get; set; }

        public int? IconCLassId { get; set; }

        public string Path { get; set; }
    }

}
