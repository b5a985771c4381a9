/*
 * Holds the data for a program clone import: the caller's options, a request that bundles raw
 * package text with the same flags, and a result that reports the outcome, the counts, per-record
 * outcomes, source-to-target id mappings and issues by severity. The types are plain settable
 * properties with no behaviour. The result and summary create their nested objects and lists when
 * constructed, so a new result can be filled in without null checks.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Services.ProgramExport.DTOs
{
    // ============================================================
    // Program Clone/Import Services DTOs
    // File: DTOs/ProgramCloneImportOptionsDto.cs
    // ============================================================

    public class ProgramCloneImportOptionsDto
    {
        /// <summary>
        /// This and ImportedByUsername are the only options with no matching field on the request
        /// type below, which repeats every other option one for one.
        /// </summary>
        public int ImportedByPeopleId { get; set; }

        public string ImportedByUsername { get; set; }

        public string TargetEnvironment { get; set; }

        /// <summary>
        /// This flag is stored apart from TargetEnvironment, and nothing in this type ties one to
        /// the other, so each has to be set on its own.
        /// </summary>
        public bool IsProductionEnvironment { get; set; }

        public bool WarningsAcknowledged { get; set; }

        public bool ProductionConfirmationAccepted { get; set; }

        public bool AllowEditedPackage { get; set; }

        /// <summary>
        /// Required when importing a package that contains shared configuration
        /// and the target does not already match that configuration.
        /// </summary>
        public bool AllowCreatePackageContainedSharedConfiguration { get; set; }

        public string OverrideProgramShortName { get; set; }
    }

    /// <summary>
    /// Mirrors each option above except ImportedByPeopleId and ImportedByUsername, and adds
    /// PackageJson to carry the package as text.
    /// </summary>
    public class ProgramCloneImportRequestDto
    {
        public string PackageJson { get; set; }

        public string TargetEnvironment { get; set; }

        public bool IsProductionEnvironment { get; set; }

        public bool WarningsAcknowledged { get; set; }

        public bool ProductionConfirmationAccepted { get; set; }

        public bool AllowEditedPackage { get; set; }

        public bool AllowCreatePackageContainedSharedConfiguration { get; set; }

        public string OverrideProgramShortName { get; set; }
    }

    /// <summary>
    /// Repeats the options that drove the run (user, environments, production and warning flags)
    /// next to the outcome, so a result on its own records the confirmations it ran under.
    /// </summary>
    public class ProgramCloneImportResultDto
    {
        public Guid ImportRunId { get; set; }

        public bool Succeeded { get; set; }

        public bool RolledBack { get; set; }

        public ImportMode RequestedMode { get; set; }

        public string ImportedByUsername { get; set; }

        public bool IsProductionEnvironment { get; set; }

        public bool ProductionConfirmationAccepted { get; set; }

        public bool WarningsAcknowledged { get; set; }

        /// <summary>
        /// Nullable, so it stays null until a value is assigned, unlike ImportedByPeopleId, which
        /// defaults to 0.
        /// </summary>
        public int? NewZENDALIXProgramId { get; set; }

        public string NewProgramShortName { get; set; }

        public string SourceProgramShortName { get; set; }

        public string SourceEnvironment { get; set; }

        public string TargetEnvironment { get; set; }

        /// <summary>
        /// Defaults to DateTime.MinValue when never set; the type does not stamp a time itself.
        /// </summary>
        public DateTime ImportedAtUtc { get; set; }

        public int ImportedByPeopleId { get; set; }

        public ProgramImportValidationResultDto ValidationResult { get; set; }

        public ProgramCloneImportSummaryDto Summary { get; set; } = new ProgramCloneImportSummaryDto();

        public List<ImportCreatedRecordDto> CreatedRecords { get; set; } = new List<ImportCreatedRecordDto>();

        public List<ImportReusedRecordDto> ReusedRecords { get; set; } = new List<ImportReusedRecordDto>();

        public List<ImportIdMapDto> IdMap { get; set; } = new List<ImportIdMapDto>();

        public List<ImportIssueDto> Errors { get; set; } = new List<ImportIssueDto>();

        public List<ImportIssueDto> Warnings { get; set; } = new List<ImportIssueDto>();

        public List<ImportIssueDto> Infos { get; set; } = new List<ImportIssueDto>();
    }

    /// <summary>
    /// Counts that parallel the result's lists, such as ErrorCount for Errors, CreatedCount for
    /// CreatedRecords and IdMapCount for IdMap. Nothing here keeps them in step, so whoever fills
    /// the lists also sets these; for example, two Errors and one Warning give ErrorCount 2 and
    /// WarningCount 1.
    /// </summary>
    public class ProgramCloneImportSummaryDto
    {
        public int ValidationIssueCount { get; set; }

        public int ErrorCount { get; set; }

        public int WarningCount { get; set; }

        public int InfoCount { get; set; }

        public int CreatedCount { get; set; }

        public int ReusedCount { get; set; }

        public int IdMapCount { get; set; }

        public int CreatedSharedPropCount { get; set; }

        public int CreatedProgramOwnedRecordCount { get; set; }
    }

    /// <summary>
    /// Pairs a package SourceId with its TargetId for one EntityType. WasReused and WasCreated are
    /// independent booleans, and both are false by default.
    /// </summary>
    public class ImportIdMapDto
    {
        public string EntityType { get; set; }

        public int SourceId { get; set; }

        public int TargetId { get; set; }

        public string NaturalKey { get; set; }

        public bool WasReused { get; set; }

        public bool WasCreated { get; set; }
    }

    /// <summary>
    /// Has the same four fields as ImportReusedRecordDto; the two types differ only in which result
    /// list holds them.
    /// </summary>
    public class ImportCreatedRecordDto
    {
        public string EntityType { get; set; }

        public int SourceId { get; set; }

        public int TargetId { get; set; }

        public string NaturalKey { get; set; }
    }

    public class ImportReusedRecordDto
    {
        public string EntityType { get; set; }

        public int SourceId { get; set; }

        public int TargetId { get; set; }

        public string NaturalKey { get; set; }
    }

    /// <summary>
    /// SourceId and TargetId are nullable, so an issue need not point at a record. IsBlocking is a
    /// separate flag beside Severity and is not derived from it.
    /// </summary>
    public class ImportIssueDto
    {
        public ValidationSeverity Severity { get; set; }

        public string EntityType { get; set; }

        public int? SourceId { get; set; }

        public int? TargetId { get; set; }

        public string NaturalKey { get; set; }

        public string Message { get; set; }

        public string RecommendedResolution { get; set; }

        public bool IsBlocking { get; set; }
    }

}
