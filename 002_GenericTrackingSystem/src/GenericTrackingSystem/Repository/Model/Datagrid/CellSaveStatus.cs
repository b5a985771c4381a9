namespace GenericTrackingSystem.Repository.Model.Datagrid
{
    /// <summary>
    /// Outcome of a single-cell save.
    /// </summary>
    public enum CellSaveStatus
    {
        /// <summary>Saved as a new or updated value.</summary>
        Succeeded = 0,

        /// <summary>The cell was modified by someone else since the client loaded it.</summary>
        Conflict = 1,

        /// <summary>Unknown field for this repeater, or the row doesn't exist.</summary>
        NotFound = 2,

        /// <summary>The save failed.</summary>
        Failed = 3
    }
}
