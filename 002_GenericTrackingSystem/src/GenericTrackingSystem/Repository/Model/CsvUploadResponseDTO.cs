/*
 * Returns a parsed CSV upload: headers and rows as strings, the properties available for mapping,
 * auto-matched columns, format errors and validation warnings, plus a success flag and message.
 * Every list starts empty.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class CsvUploadResponseDTO
    {
        public List<string> Headers { get; set; } = new List<string>();
        public List<List<string>> Rows { get; set; } = new List<List<string>>();
        public List<CsvPropertyDTO> AvailableProperties { get; set; } = new List<CsvPropertyDTO>();
        public List<CsvAutoMatchDTO> AutoMatches { get; set; } = new List<CsvAutoMatchDTO>();
        public List<string> FormatErrors { get; set; } = new List<string>();
        public List<CsvRowErrorDTO> ValidationWarnings { get; set; } = new List<CsvRowErrorDTO>();
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
