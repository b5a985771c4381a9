/*
 * Produces lowercase hex SHA-256 digests of package content, so equal data gives equal strings
 * whatever its property order. ComputeChecksums hashes each of the six package sections on its own
 * through ComputeChecksum, then hashes one more object made of header fields, metadata fields,
 * compatibility and those six section digests. A change in any section therefore also changes the
 * root digest. ComputeChecksum turns a value into a JToken with the shared serializer, has
 * Normalize sort object properties by name at every depth, and hashes the compact UTF-8 JSON text.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using GenericTrackingSystem.Services.ProgramExport.DTOs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GenericTrackingSystem.Services.ProgramExport
{
    /// <summary>
    /// Computes SHA-256 checksums for package sections and the package root contract.
    /// </summary>
    public class PackageChecksumService : IPackageChecksumService
    {
        /// <summary>
        /// Nulls are kept, so a null property still adds "name":null to the hashed text. Reference
        /// loops are skipped rather than thrown. Dates are written as UTC, so the same instant
        /// gives the same text whatever the local offset.
        /// </summary>
        private static readonly JsonSerializer Serializer = JsonSerializer.Create(new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Include,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            DateTimeZoneHandling = DateTimeZoneHandling.Utc
        });

        /// <summary>
        /// Computes checksums for every pipeline section and then derives the root contract checksum.
        /// </summary>
        public PackageChecksumDto ComputeChecksums(ProgramExportPackage package)
        {
            if (package == null)
            {
                throw new ArgumentNullException(nameof(package));
            }

            // Each section is hashed separately. A null section gives the fixed digest of the text
            // null rather than throwing.
            PackageChecksumDto checksums = new PackageChecksumDto
            {
                ProgramChecksum = ComputeChecksum(package.Program),
                ReferenceDataChecksum = ComputeChecksum(package.ReferenceData),
                SharedConfigurationChecksum = ComputeChecksum(package.SharedConfiguration),
                FormDefinitionsChecksum = ComputeChecksum(package.FormDefinitions),
                ProgramConfigurationChecksum = ComputeChecksum(package.ProgramConfiguration),
                DependencyMapChecksum = ComputeChecksum(package.DependencyMap)
            };

            // The root must come after the section digests because it embeds them. It also reads
            // package.Metadata members directly, so Metadata must be non-null. The anonymous
            // object's property names come from the member names, and Normalize sorts them.
            // Reordering the lines here leaves the digest unchanged, but adding, removing or
            // renaming a member changes every root checksum.
            checksums.RootChecksum = ComputeChecksum(new
            {
                package.PackageVersion,
                package.PackageType,
                package.Metadata.SourceEnvironment,
                package.Metadata.SourceDatabase,
                package.Metadata.ExportedBy,
                package.Metadata.ExportedByPeopleId,
                package.Metadata.QuareRioVersion,
                package.Metadata.Notes,
                package.Metadata.SourceZENDALIXProgramId,
                package.Metadata.SourceProgramShortName,
                package.Compatibility,
                checksums.ProgramChecksum,
                checksums.ReferenceDataChecksum,
                checksums.SharedConfigurationChecksum,
                checksums.FormDefinitionsChecksum,
                checksums.ProgramConfigurationChecksum,
                checksums.DependencyMapChecksum
            });

            return checksums;
        }

        /// <summary>
        /// Computes a stable string-content checksum from by-value JSON text after deterministic object-property ordering.
        /// </summary>
        public string ComputeChecksum(object value)
        {
            // The literal text null is the same text JSON uses for null, so a missing value still
            // yields a stable digest.
            if (value == null)
            {
                return ComputeSha256(Encoding.UTF8.GetBytes("null"));
            }

            JToken token = JToken.FromObject(value, Serializer);
            JToken normalized = Normalize(token);
            // Formatting.None drops all whitespace, so layout cannot change the digest. For
            // example {"b":1,"a":2} and {"a":2,"b":1} both hash the text {"a":2,"b":1}.
            string valueContent = normalized.ToString(Formatting.None);

            return ComputeSha256(Encoding.UTF8.GetBytes(valueContent));
        }

        private static string ComputeSha256(byte[] bytes)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] hash = sha256.ComputeHash(bytes);
                // SHA-256 gives 32 bytes, and each byte becomes two lowercase hex characters,
                // giving a 64-character string.
                StringBuilder builder = new StringBuilder(hash.Length * 2);

                foreach (byte b in hash)
                {
                    builder.Append(b.ToString("x2"));
                }

                return builder.ToString();
            }
        }

        private static JToken Normalize(JToken token)
        {
            if (token == null)
            {
                return JValue.CreateNull();
            }

            // Only objects are reordered. Array elements keep their order, so the same items in a
            // different order give a different checksum.
            switch (token.Type)
            {
                case JTokenType.Object:
                    // Ordinal ordering compares UTF-16 code units, so "Zeta" sorts before "alpha"
                    // on every machine and culture. A culture-aware sort could vary between hosts.
                    JObject orderedObject = new JObject(
                        token.Children<JProperty>()
                            .OrderBy(p => p.Name, StringComparer.Ordinal)
                            .Select(p => new JProperty(p.Name, Normalize(p.Value))));

                    return orderedObject;

                case JTokenType.Array:
                    return new JArray(token.Children().Select(Normalize));

                default:
                    // Primitive values are deep-cloned, so the normalized tree holds copies
                    // instead of nodes taken from the serialized token.
                    return token.DeepClone();
            }
        }
    }
}
