/*
 * Reads a program export package from raw JSON into a result object holding the raw text, the
 * parsed JObject, the typed package and diagnostics. The JSON is parsed twice: once as a JObject
 * so top-level property names can be sorted into unknown and forbidden lists, then again into a
 * typed package. Only JsonException is caught, and failures come back through ErrorMessage.
 * IsValid depends only on getting a non-null package, so forbidden or unknown sections do not
 * change it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GenericTrackingSystem.Services.ProgramExport.DTOs;

namespace GenericTrackingSystem.Services.ProgramExport
{
    public class ProgramPackageReader : IProgramPackageReader
    {
        /// <summary>
        /// Both name sets compare case-insensitively, so "program" or "PROGRAM" counts as an
        /// allowed section.
        /// </summary>
        private static readonly HashSet<string> AllowedTopLevelProperties = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "PackageVersion",
            "PackageType",
            "Metadata",
            "Compatibility",
            "Program",
            "ReferenceData",
            "SharedConfiguration",
            "FormDefinitions",
            "ProgramConfiguration",
            "DependencyMap",
            "Checksums"
        };

        /// <summary>
        /// A name in this set goes only to ForbiddenTopLevelSections and is never also reported as
        /// unknown.
        /// </summary>
        private static readonly HashSet<string> ForbiddenTopLevelProperties = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "ZENDALIXApplication",
            "PropValue",
            "AppAnswer",
            "UploadedFiles",
            "Comments",
            "WorkflowApplication",
            "WorkflowAuditLog",
            "AuditLog",
            "AuditLogValue",
            "AuditLogEmailValue",
            "People",
            "Person",
            "PeoplePersonProfile",
            "PeopleApplication",
            "PeopleSession",
            "PersonSession",
            "GridRepeatableValue",
            "DataGridValue",
            "TemplateApplication",
            "TemplateFieldValue",
            "ApplicationExternalSourceValues",
            "AssignPartner"
        };
        public ProgramPackageReadResultDto Read(string rawJson)
        {
            ProgramPackageReadResultDto result = new ProgramPackageReadResultDto
            {
                RawJson = rawJson
            };

            // Null, empty or whitespace-only input returns here without setting RawObject or
            // Package.
            if (string.IsNullOrWhiteSpace(rawJson))
            {
                result.ErrorMessage = "Package JSON is empty.";
                return result;
            }

            JObject rawObject;
            try
            {
                // The root must be a JSON object: input such as "[1]" throws a
                // JsonReaderException, which is a JsonException and is caught below.
                rawObject = JObject.Parse(rawJson);
            }
            catch (JsonException ex)
            {
                result.ErrorMessage = string.Format("Package JSON is invalid: {0}", ex.Message);
                return result;
            }

            result.RawObject = rawObject;
            // A name is unknown when it is in neither set; sorting ignores case, so "zeta",
            // "Alpha", "Program" yields ["Alpha", "zeta"].
            result.UnknownTopLevelSections.AddRange(
                rawObject.Properties()
                    .Select(p => p.Name)
                    .Where(name => !AllowedTopLevelProperties.Contains(name) && !ForbiddenTopLevelProperties.Contains(name))
                    .OrderBy(name => name, StringComparer.OrdinalIgnoreCase));

            result.ForbiddenTopLevelSections.AddRange(
                rawObject.Properties()
                    .Select(p => p.Name)
                    .Where(name => ForbiddenTopLevelProperties.Contains(name))
                    .OrderBy(name => name, StringComparer.OrdinalIgnoreCase));

            try
            {
                // This parses rawJson again instead of converting rawObject, so property mapping
                // follows the package type's own attributes.
                result.Package = JsonConvert.DeserializeObject<ProgramExportPackage>(rawJson);
                result.IsValid = result.Package != null;

                if (!result.IsValid)
                {
                    result.ErrorMessage = "Package JSON could not be deserialized into a program export package.";
                }
            }
            catch (JsonException ex)
            {
                result.ErrorMessage = string.Format("Package JSON could not be deserialized: {0}", ex.Message);
            }

            return result;
        }
    }
}
