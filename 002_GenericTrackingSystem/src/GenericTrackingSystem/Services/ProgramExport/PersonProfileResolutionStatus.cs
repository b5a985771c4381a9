namespace GenericTrackingSystem.Services.ProgramExport
{
    /// <summary>
    /// How a person profile of an imported package was matched to one of the target database.
    /// </summary>
    internal enum PersonProfileResolutionStatus
    {
        ExactIdMatch,
        ExactIdConflict,
        NaturalKeyMatch,
        NaturalKeyConflict,
        AmbiguousNaturalKeyMatch,
        Missing,
        SourceProfileMissing
    }
}
