using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// Holds the outcome for one CSV row. ZENDALIXApplicationId is null when no application was matched
    /// or created.
    /// </summary>
    public class CsvRowResultDTO
    {
        public int RowNumber { get; set; }
        public string Action { get; set; }
        public int? ZENDALIXApplicationId { get; set; }
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
        public List<CsvRowErrorDTO> Warnings { get; set; } = new List<CsvRowErrorDTO>();
    }
}
