/*
 * Turns a program export package into indented JSON using one shared, static settings instance.
 */
using Newtonsoft.Json;
using GenericTrackingSystem.Services.ProgramExport.DTOs;

namespace GenericTrackingSystem.Services.ProgramExport
{
    public class ProgramPackageWriter : IProgramPackageWriter
    {
        /// <summary>
        /// Null properties are written out, reference loops are skipped rather than throwing, and
        /// dates are converted to UTC in ISO 8601 form.
        /// </summary>
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Include,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            DateFormatHandling = DateFormatHandling.IsoDateFormat,
            DateTimeZoneHandling = DateTimeZoneHandling.Utc
        };

        public string Serialize(ProgramExportPackage package)
        {
            return JsonConvert.SerializeObject(package, Formatting.Indented, Settings);
        }
    }
}
