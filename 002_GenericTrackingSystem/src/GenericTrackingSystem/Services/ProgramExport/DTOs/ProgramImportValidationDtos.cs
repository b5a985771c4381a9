/*
 * Option, request, issue, summary and result shapes for checking an import package before it is
 * applied. The request carries the package JSON and the caller's flags; the options repeat those
 * flags but hold the validator's id and username instead of the package. Each finding is a
 * ProgramImportValidationIssueDto. The result gathers findings into three lists and a count
 * summary, and records the mode, environments and validator. No class here computes anything, so
 * counts and flags only match the lists if the code that fills them keeps them in step.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Services.ProgramExport.DTOs
{
    public class ProgramImportValidationOptionsDto
    {
        /// <summary>
        /// Unlike the request, the options carry who ran the validation and no package text.
        /// </summary>
        public ImportMode RequestedMode { get; set; }
        public int ValidatedByPeopleId { get; set; }
        public string ValidatedByUsername { get; set; }
        public bool IsProductionEnvironment { get; set; }
        public bool WarningsAcknowledged { get; set; }
        public bool ProductionConfirmationAccepted { get; set; }
        public bool AllowEditedPackage { get; set; }
        public bool AllowCreatePackageContainedSharedConfiguration { get; set; }
        public string OverrideProgramShortName { get; set; }
        public string TargetEnvironment { get; set; }
    }

    public class ProgramImportValidationRequestDto
    {
        public string PackageJson { get; set; }
        public ImportMode RequestedMode { get; set; }
        public bool IsProductionEnvironment { get; set; }
        public bool WarningsAcknowledged { get; set; }
        public bool ProductionConfirmationAccepted { get; set; }
        public bool AllowEditedPackage { get; set; }
        public bool AllowCreatePackageContainedSharedConfiguration { get; set; }
        public string OverrideProgramShortName { get; set; }
        public string TargetEnvironment { get; set; }
    }

    public class ProgramImportValidationIssueDto
    {
        public ValidationSeverity Severity { get; set; }
        public ValidationIssueCategory Category { get; set; }
        public string EntityType { get; set; }
        /// <summary>
        /// Nullable ids let an issue that is not tied to a source or target row leave them unset.
        /// </summary>
        public int? SourceId { get; set; }
        public int? TargetId { get; set; }
        public string NaturalKey { get; set; }
        public string Message { get; set; }
        public string RecommendedResolution { get; set; }
        /// <summary>
        /// IsBlocking is stored apart from Severity, and nothing here keeps the two consistent.
        /// </summary>
        public bool IsBlocking { get; set; }
    }

    public class ProgramImportValidationSummaryDto
    {
        /// <summary>
        /// Plain counters with no link to the lists in the result; they start at 0.
        /// </summary>
        public int TotalIssues { get; set; }
        public int ErrorCount { get; set; }
        public int WarningCount { get; set; }
        public int InfoCount { get; set; }
        public int ReferenceRecordCount { get; set; }
        public int SharedPropCount { get; set; }
        public int DependencyMapEntryCount { get; set; }
        public int RelationshipCheckCount { get; set; }
    }

    public class ProgramImportValidationResultDto
    {
        public Guid ValidationRunId { get; set; }
        public bool IsValid { get; set; }
        public bool HasBlockingErrors { get; set; }
        public bool HasWarnings { get; set; }
        public bool PackageWasEdited { get; set; }
        public string PackageVersion { get; set; }
        public string PackageType { get; set; }
        public PackageMetadataDto PackageMetadata { get; set; }
        public string SourceEnvironment { get; set; }
        public string TargetEnvironment { get; set; }
        public ImportMode RequestedMode { get; set; }
        /// <summary>
        /// Nullable here, whereas the options type holds a non-nullable int.
        /// </summary>
        public int? ValidatedByPeopleId { get; set; }
        public string ValidatedByUsername { get; set; }
        public DateTime ValidatedAtUtc { get; set; }

        /// <summary>
        /// Summary and the three issue lists start as empty instances, so code can add to them on a
        /// new result without a null check, unless a setter replaces them with null.
        /// </summary>
        public ProgramImportValidationSummaryDto Summary { get; set; }
            = new ProgramImportValidationSummaryDto();

        public List<ProgramImportValidationIssueDto> Errors { get; set; }
            = new List<ProgramImportValidationIssueDto>();

        public List<ProgramImportValidationIssueDto> Warnings { get; set; }
            = new List<ProgramImportValidationIssueDto>();

        public List<ProgramImportValidationIssueDto> Infos { get; set; }
            = new List<ProgramImportValidationIssueDto>();
    }
}
