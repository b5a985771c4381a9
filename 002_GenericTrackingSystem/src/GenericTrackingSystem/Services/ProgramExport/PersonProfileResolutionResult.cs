namespace GenericTrackingSystem.Services.ProgramExport
{
    /// <summary>
    /// Describes how a source PersonProfile was resolved against the target profiles.
    /// </summary>
    internal sealed class PersonProfileResolutionResult
    {
        /// <summary>
        /// Gets or sets the resolution status.
        /// </summary>
        public PersonProfileResolutionStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the source PersonProfile ID.
        /// </summary>
        public int SourcePersonProfileId { get; set; }

        /// <summary>
        /// Gets or sets the source ShortName.
        /// </summary>
        public string SourceShortName { get; set; }

        /// <summary>
        /// Gets or sets the source description.
        /// </summary>
        public string SourceDescription { get; set; }

        /// <summary>
        /// Gets or sets the matched target PersonProfile ID.
        /// </summary>
        public int? TargetPersonProfileId { get; set; }

        /// <summary>
        /// Gets or sets the matched target ShortName.
        /// </summary>
        public string TargetShortName { get; set; }

        /// <summary>
        /// Gets or sets the matched target description.
        /// </summary>
        public string TargetDescription { get; set; }

        /// <summary>
        /// Gets a value indicating whether the profile resolved to a usable target.
        /// </summary>
        public bool IsResolved => Status == PersonProfileResolutionStatus.ExactIdMatch || Status == PersonProfileResolutionStatus.NaturalKeyMatch;

        /// <summary>
        /// Gets a value indicating whether the profile resolved by ShortName.
        /// </summary>
        public bool IsNaturalKeyMatch => Status == PersonProfileResolutionStatus.NaturalKeyMatch;

        /// <summary>
        /// Gets a value indicating whether the resolution blocks the import.
        /// </summary>
        public bool IsBlocking => !IsResolved;
    }
}
