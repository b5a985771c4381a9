namespace GenericTrackingSystem.Services.ProgramExport.DTOs
{
    /// <summary>
    /// How a program package is imported: cloned with new ids, or migrated keeping its ids
    /// (see ImportCompatibilityDto).
    /// </summary>
    public enum ImportMode
    {
        CloneGenerateIds,
        MigrationPreserveIds
    }

    /// <summary>
    /// Severity of an import validation issue (the summary counts errors, warnings and infos).
    /// </summary>
    public enum ValidationSeverity
    {
        Info,
        Warning,
        Error
    }

    /// <summary>
    /// What an import validation issue concerns (the summary counts each of these checks).
    /// </summary>
    public enum ValidationIssueCategory
    {
        Package,
        ReferenceRecord,
        SharedProp,
        DependencyMap,
        Relationship
    }
}
