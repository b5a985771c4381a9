using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model.Datagrid
{
    /// <summary>
    /// Result for saving a single grid cell.
    /// Wraps success and the repeatable value's ID so the frontend can
    /// track it for future updates.
    /// </summary>
    public class CellSaveResultDTO
    {
        /// <summary>
        /// Status carries the same outcome as Success and IsConflict; the factory methods below
        /// keep the three in step, so set all of them together if a result is built by hand.
        /// </summary>
        public CellSaveStatus Status { get; set; }

        /// <summary>True if the save succeeded.</summary>
        public bool Success { get; set; }

        /// <summary>The property ID, returned so the frontend can track new rows.</summary>
        public int PropId { get; set; }

        /// <summary>The ID of the saved grid repeatable value record.</summary>
        public int GridRepeatableValueId { get; set; }

        /// <summary>
        /// The concurrency token (rowVersion) after the save.
        /// Frontend stores this and uses it on the next save of this cell.
        /// Returned on success to allow subsequent edits.
        /// </summary>
        public byte[] RowVersion { get; set; }

        /// <summary>True if the save was rejected due to a concurrency conflict.</summary>
        public bool IsConflict { get; set; }

        /// <summary>
        /// Populated on conflict: the current value in the database
        /// so the user can be shown the conflict and decide how to resolve.
        /// </summary>
        public string ConflictCurrentValue { get; set; }

        /// <summary>
        /// Populated on conflict: the current rowVersion in the database
        /// so the frontend can update its token and retry if the user
        /// chooses to reload the current value.
        /// </summary>
        public byte[] ConflictCurrentRowVersion { get; set; }

        /// <summary>Optional human-readable error message.</summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Only this outcome returns a new rowVersion; the frontend must send it on the next save
        /// of the cell. PropId defaults to 0 when the caller does not pass it.
        /// </summary>
        public static CellSaveResultDTO Succeeded(int id, byte[] rowVersion, int propId = 0)
            => new CellSaveResultDTO
            {
                Status = CellSaveStatus.Succeeded,
                Success = true,
                PropId = propId,
                GridRepeatableValueId = id,
                RowVersion = rowVersion
            };

        /// <summary>
        /// A conflict leaves RowVersion and GridRepeatableValueId unset, so the frontend must not
        /// overwrite its stored token with them. It reloads from ConflictCurrentRowVersion instead.
        /// </summary>
        public static CellSaveResultDTO Conflict(string currentValue, byte[] currentRowVersion, int propId = 0)
            => new CellSaveResultDTO
            {
                Status = CellSaveStatus.Conflict,
                Success = false,
                PropId = propId,
                IsConflict = true,
                ConflictCurrentValue = currentValue,
                ConflictCurrentRowVersion = currentRowVersion
            };

        /// <summary>
        /// Leaves PropId at 0, so the frontend cannot match this result to a column by PropId
        /// alone.
        /// </summary>
        public static CellSaveResultDTO NotFound()
            => new CellSaveResultDTO
            {
                Status = CellSaveStatus.NotFound,
                Success = false,
                ErrorMessage = "The specified cell value record was not found."
            };

        /// <summary>
        /// The message is passed through as given and may be null; callers supply the text shown to
        /// the user.
        /// </summary>
        public static CellSaveResultDTO Failed(string message)
            => new CellSaveResultDTO
            {
                Status = CellSaveStatus.Failed,
                Success = false,
                ErrorMessage = message
            };
    }

    /// <summary>
    /// Result for saving a complete row (all cells at once).
    /// Provides per-cell results so the frontend can update each cell's
    /// rowVersion token and handle partial failures.
    /// </summary>
    public class RowSaveResultDTO
    {
        /// <summary>True if all cells saved successfully.</summary>
        public bool Success { get; set; }

        /// <summary>Populated if Success is false due to a fatal error.</summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Per-cell results. Use this to update rowVersion tokens on
        /// each cell in the frontend, and to surface individual
        /// field-level errors and conflicts.
        /// </summary>
        public List<CellSaveResultDTO> Cells { get; set; } = new List<CellSaveResultDTO>();

        /// <summary>
        /// True if any cell in the row had a concurrency conflict.
        /// </summary>
        public bool HasConflicts { get; set; }
    }

    /// <summary>
    /// Result for saving multiple dirty rows in a single batch operation.
    /// </summary>
    public class BatchSaveResultDTO
    {
        /// <summary>
        /// True if all dirty cells across all rows saved successfully.
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// Per-cell results across all saved rows. Frontend uses these
        /// to update rowVersion tokens on cells and handle conflicts or
        /// field-level errors individually.
        /// </summary>
        public List<CellSaveResultDTO> Cells { get; set; } = new List<CellSaveResultDTO>();

        /// <summary>
        /// True if any cell across any row had a concurrency conflict.
        /// </summary>
        public bool HasConflicts { get; set; }

        /// <summary>
        /// Populated if Success is false due to a fatal error.
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// The number of rows that were deleted as part of this batch operation.
        /// </summary>
        public int DeletedRowCount { get; set; }
    }

    /// <summary>
    /// Defines the possible outcomes from saving a grid cell.
    /// </summary>
    public enum CellSaveStatus
    {
        /// <summary>The cell value was saved.</summary>
        Succeeded,

        /// <summary>The save was rejected because of a concurrency conflict.</summary>
        Conflict,

        /// <summary>The cell value record was not found.</summary>
        NotFound,

        /// <summary>The save failed; see the error message.</summary>
        Failed
    }
}
