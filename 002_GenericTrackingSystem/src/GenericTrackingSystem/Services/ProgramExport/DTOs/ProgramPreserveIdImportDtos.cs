/*
 * Option, request and result shapes for an import that may keep source ids. The request holds the
 * package JSON and flags; the options hold the same flags plus the importer's id and username. The
 * result records the outcome, the run id, who imported and where, the nested validation result, a
 * count summary, and lists of created, reused and blocked records, id mappings and issues. No
 * class here computes anything, so the summary counts agree with the lists only if the code that
 * fills them keeps them in step.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Services.ProgramExport.DTOs
{
    public class ProgramPreserveIdImportOptionsDto
    {
        public int ImportedByPeopleId { get; set; }
        public string ImportedByUsername { get; set; }
        public string TargetEnvironment { get; set; }
        public bool IsProductionEnvironment { get; set; }
        public bool WarningsAcknowledged { get; set; }
        public bool ProductionConfirmationAccepted { get; set; }
        public bool AllowEditedPackage { get; set; }
        public bool AllowCreatePackageContainedSharedConfiguration { get; set; }
        /// <summary>
        /// Defaults to true in both the options and the request, so a caller that wants new ids
        /// must set it to false explicitly.
        /// </summary>
        public bool PreserveIds { get; set; } = true;
    }

    /// <summary>
    /// Carries the package text but no importer identity, which lives on the options type.
    /// </summary>
    public class ProgramPreserveIdImportRequestDto
    {
        public string PackageJson { get; set; }
        public string TargetEnvironment { get; set; }
        public bool IsProductionEnvironment { get; set; }
        public bool WarningsAcknowledged { get; set; }
        public bool ProductionConfirmationAccepted { get; set; }
        public bool AllowEditedPackage { get; set; }
        public bool AllowCreatePackageContainedSharedConfiguration { get; set; }
        public bool PreserveIds { get; set; } = true;
    }

    public class ProgramPreserveIdImportResultDto
    {
        public Guid ImportRunId { get; set; }
        /// <summary>
        /// Succeeded and RolledBack are independent flags; nothing here stops both being set.
        /// </summary>
        public bool Succeeded { get; set; }
        public bool RolledBack { get; set; }
        public ImportMode RequestedMode { get; set; }
        public string ImportedByUsername { get; set; }
        public bool IsProductionEnvironment { get; set; }
        public bool ProductionConfirmationAccepted { get; set; }
        public bool WarningsAcknowledged { get; set; }
        public bool PreserveIds { get; set; }
        /// <summary>
        /// Nullable so the result can leave it unset.
        /// </summary>
        public int? NewZENDALIXProgramId { get; set; }
        public string NewProgramShortName { get; set; }
        public string SourceProgramShortName { get; set; }
        public string SourceEnvironment { get; set; }
        public string TargetEnvironment { get; set; }
        public DateTime ImportedAtUtc { get; set; }
        public int ImportedByPeopleId { get; set; }
        /// <summary>
        /// Holds the full validation outcome alongside the import's own issue lists.
        /// </summary>
        public ProgramImportValidationResultDto ValidationResult { get; set; }
        /// <summary>
        /// Summary and every list below start as empty instances, so code can add to them on a new
        /// result without a null check.
        /// </summary>
        public ProgramPreserveIdImportSummaryDto Summary { get; set; }
            = new ProgramPreserveIdImportSummaryDto();
        public List<ImportCreatedRecordDto> CreatedRecords { get; set; }
            = new List<ImportCreatedRecordDto>();
        public List<ImportReusedRecordDto> ReusedRecords { get; set; }
            = new List<ImportReusedRecordDto>();
        public List<ImportBlockedRecordDto> BlockedRecords { get; set; }
            = new List<ImportBlockedRecordDto>();
        public List<ImportIdMapDto> IdMap { get; set; }
            = new List<ImportIdMapDto>();
        public List<ImportIssueDto> Errors { get; set; }
            = new List<ImportIssueDto>();
        public List<ImportIssueDto> Warnings { get; set; }
            = new List<ImportIssueDto>();
        public List<ImportIssueDto> Infos { get; set; }
            = new List<ImportIssueDto>();
    }

    /// <summary>
    /// Independent counters, all starting at 0, with no tie to the result's lists.
    /// </summary>
    public class ProgramPreserveIdImportSummaryDto
    {
        public int ValidationIssueCount { get; set; }
        public int ErrorCount { get; set; }
        public int WarningCount { get; set; }
        public int InfoCount { get; set; }
        public int CreatedCount { get; set; }
        public int ReusedCount { get; set; }
        public int BlockedCount { get; set; }
        public int IdMapCount { get; set; }
        public int CreatedSharedPropCount { get; set; }
        public int CreatedProgramOwnedRecordCount { get; set; }
        public int IdentityReseedCount { get; set; }
    }

    /// <summary>
    /// Has the same identifying and message fields as a validation issue but no severity, category
    /// or blocking flag.
    /// </summary>
    public class ImportBlockedRecordDto
    {
        public string EntityType { get; set; }
        public int? SourceId { get; set; }
        public int? TargetId { get; set; }
        public string NaturalKey { get; set; }
        public string Message { get; set; }
        public string RecommendedResolution { get; set; }
    }
}
