/*
 * Outcome of reading package JSON: a validity flag and error text, the raw string, its parsed
 * JObject, the typed package, and two section-name lists that start empty.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace GenericTrackingSystem.Services.ProgramExport.DTOs
{
    public class ProgramPackageReadResultDto
    {
        public bool IsValid { get; set; }
        public string ErrorMessage { get; set; }
        public string RawJson { get; set; }
        public JObject RawObject { get; set; }
        public ProgramExportPackage Package { get; set; }
        public List<string> UnknownTopLevelSections { get; set; } = new List<string>();
        public List<string> ForbiddenTopLevelSections { get; set; } = new List<string>();
    }
}
