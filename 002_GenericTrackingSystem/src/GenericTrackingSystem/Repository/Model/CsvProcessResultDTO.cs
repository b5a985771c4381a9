/*
 * Reports CSV processing results: a success flag and message, total, inserted, updated and skipped
 * counts, and per-row results in a list that starts empty.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class CsvProcessResultDTO
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int TotalRows { get; set; }
        public int Inserted { get; set; }
        public int Updated { get; set; }
        public int Skipped { get; set; }
        public List<CsvRowResultDTO> RowResults { get; set; } = new List<CsvRowResultDTO>();
    }
}
