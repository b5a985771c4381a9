using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model.Datagrid
{
    /// <summary>
    /// Describes the full set of cell values for a new row being created
    /// in a repeatable table grid.
    /// </summary>
    public class CreateRowDTO
    {
        /// <summary>The <c>PropId</c> of the container property this row belongs to.</summary>
        public int ContainerPropertyId { get; set; }

        /// <summary>The application the row is being created for.</summary>
        public int ApplicationId { get; set; }

        /// <summary>The person performing the action.</summary>
        public int PeopleId { get; set; }

        /// <summary>The cell values for the new row, one entry per column.</summary>
        public List<CreateRowCellDTO> Cells { get; set; } = new List<CreateRowCellDTO>();
    }

    /// <summary>Describes a single cell value within a <see cref="CreateRowDTO"/>.</summary>
    public class CreateRowCellDTO
    {
        /// <summary>The <c>PropId</c> of the property this cell belongs to.</summary>
        public int PropId { get; set; }

        /// <summary>The new value to store for this cell.</summary>
        public string DbValue { get; set; }

        /// <summary>The associated <c>QuestionId</c>, if any.</summary>
        public int? QuestionId { get; set; }
    }

    /// <summary>Result of a create row operation.</summary>
    public class CreateRowResultDTO
    {
        /// <summary>
        /// True if all cells saved successfully.
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// The row number assigned by the backend.
        /// </summary>
        public int AssignedRowNumber { get; set; }

        /// <summary>
        /// Per-cell results, same as a normal row save.
        /// </summary>
        public List<CellSaveResultDTO> Cells { get; set; } = new List<CellSaveResultDTO>();

        /// <summary>
        /// Field-level errors for fields that failed validation.
        /// </summary>
        public Dictionary<string, string> FieldErrors { get; set; } = new Dictionary<string, string>();

        /// <summary>Populated if Success is false due to a fatal error.</summary>
        public string ErrorMessage { get; set; }
    }
}
