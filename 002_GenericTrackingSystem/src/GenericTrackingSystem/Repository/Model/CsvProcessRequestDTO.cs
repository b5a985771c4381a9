/*
 * Carries a CSV processing request: the program id, mode flags, column mappings, header names, row
 * values as string lists, and the identifier column name. Every list starts empty.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class CsvProcessRequestDTO
    {
        public int ProgramId { get; set; }
        public bool IsUpdateMode { get; set; }
        public List<CsvColumnMappingDTO> Mappings { get; set; } = new List<CsvColumnMappingDTO>();
        public List<List<string>> Rows { get; set; } = new List<List<string>>();
        public List<string> Headers { get; set; } = new List<string>();
        public string IdentifierColumnName { get; set; }
        public bool IsAddOrUpdateMode { get; set; }
    }
}
