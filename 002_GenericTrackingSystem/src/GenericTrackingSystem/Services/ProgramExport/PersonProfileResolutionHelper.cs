/*
 * Matches a PersonProfile from the package to a row in the target database. Resolve first tries
 * the source PersonProfileId, then falls back to a single ShortName match after trimming and
 * upper-casing. In both cases it compares ShortName and Description to tell a match from a
 * conflict, and the status it sets drives IsResolved and IsBlocking on the result. ResolveAll
 * applies Resolve to each source profile against the same target list, and BuildFailureMessage
 * turns a status into text. Target rows are only read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareRio.Repository.Domain;
using GenericTrackingSystem.Services.ProgramExport.DTOs;

namespace GenericTrackingSystem.Services.ProgramExport
{
    /// <summary>
    /// Resolves PersonProfile references without regenerating profile IDs or changing package-side dependency direction.
    /// </summary>
    internal static class PersonProfileResolutionHelper
    {
        /// <summary>
        /// Resolves the source PersonProfile against the supplied target profiles.
        /// </summary>
        public static PersonProfileResolutionResult Resolve(PersonProfileDto sourceProfile, IReadOnlyCollection<PersonProfile> targetProfiles)
        {
            // A null target list is treated as empty, so the lookups below end in Missing instead
            // of throwing.
            IReadOnlyCollection<PersonProfile> safeTargetProfiles = targetProfiles ?? Array.Empty<PersonProfile>();

            if (sourceProfile == null)
            {
                // Only Status is set here, so SourcePersonProfileId stays 0. The failure message
                // then reads "source ID 0".
                return new PersonProfileResolutionResult
                {
                    Status = PersonProfileResolutionStatus.SourceProfileMissing
                };
            }

            PersonProfileResolutionResult result = new PersonProfileResolutionResult
            {
                SourcePersonProfileId = sourceProfile.PersonProfileId,
                SourceShortName = sourceProfile.ShortName,
                SourceDescription = sourceProfile.Description
            };

            // An ID hit takes precedence. If the ID matches but the data differs, the result is
            // ExactIdConflict, and no ShortName search is made even if another row would match by
            // name. With duplicate IDs in the target list, the first one wins.
            PersonProfile idMatch = safeTargetProfiles.FirstOrDefault(target => target.PersonProfileId == sourceProfile.PersonProfileId);
            if (idMatch != null)
            {
                PopulateTarget(result, idMatch);
                result.Status = PersonProfileMatches(sourceProfile, idMatch)
                    ? PersonProfileResolutionStatus.ExactIdMatch
                    : PersonProfileResolutionStatus.ExactIdConflict;
                return result;
            }

            string normalizedShortName = NormalizeShortName(sourceProfile.ShortName);
            // A blank ShortName cannot serve as a natural key, so the profile counts as Missing.
            if (string.IsNullOrWhiteSpace(normalizedShortName))
            {
                result.Status = PersonProfileResolutionStatus.Missing;
                return result;
            }

            // Example: source " nurse " normalizes to "NURSE", which matches targets stored as
            // "Nurse" and "NURSE ". Two such rows lead to AmbiguousNaturalKeyMatch.
            List<PersonProfile> naturalKeyMatches = safeTargetProfiles
                .Where(target => NormalizeShortName(target.ShortName) == normalizedShortName)
                .ToList();

            if (naturalKeyMatches.Count == 0)
            {
                result.Status = PersonProfileResolutionStatus.Missing;
                return result;
            }

            if (naturalKeyMatches.Count > 1)
            {
                // No target is chosen, so TargetPersonProfileId stays null and the target fields
                // stay empty.
                result.Status = PersonProfileResolutionStatus.AmbiguousNaturalKeyMatch;
                return result;
            }

            PersonProfile naturalKeyMatch = naturalKeyMatches[0];
            PopulateTarget(result, naturalKeyMatch);
            // A single name match is still checked against Description. A differing description
            // makes it a conflict, which blocks.
            result.Status = PersonProfileMatches(sourceProfile, naturalKeyMatch)
                ? PersonProfileResolutionStatus.NaturalKeyMatch
                : PersonProfileResolutionStatus.NaturalKeyConflict;

            return result;
        }

        /// <summary>
        /// Creates a human-readable message for blocking PersonProfile resolution failures.
        /// </summary>
        public static string BuildFailureMessage(PersonProfileResolutionResult resolution)
        {
            if (resolution == null)
            {
                return "Unable to resolve PersonProfile reference.";
            }

            // When ShortName is blank, the label falls back to the ID, for example "PersonProfile
            // 12".
            string profileLabel = string.IsNullOrWhiteSpace(resolution.SourceShortName)
                ? $"PersonProfile {resolution.SourcePersonProfileId}"
                : $"PersonProfile '{resolution.SourceShortName}'";

            switch (resolution.Status)
            {
                case PersonProfileResolutionStatus.ExactIdConflict:
                    return $"{profileLabel} with source ID {resolution.SourcePersonProfileId} already exists in the target database but does not match source data.";
                case PersonProfileResolutionStatus.AmbiguousNaturalKeyMatch:
                    return $"{profileLabel} matches multiple target PersonProfile rows by ShortName.";
                case PersonProfileResolutionStatus.NaturalKeyConflict:
                    // TargetPersonProfileId here is the value PopulateTarget copied from the
                    // single ShortName match.
                    return $"{profileLabel} matches target ID {resolution.TargetPersonProfileId} by ShortName, but the profile data does not match.";
                case PersonProfileResolutionStatus.Missing:
                    return $"{profileLabel} with source ID {resolution.SourcePersonProfileId} does not exist in the target database and has no safe natural-key match.";
                case PersonProfileResolutionStatus.SourceProfileMissing:
                    return $"PersonProfile source ID {resolution.SourcePersonProfileId} is missing from the package reference data.";
                // Resolved statuses also land here and get the generic text.
                default:
                    return "Unable to resolve PersonProfile reference.";
            }
        }

        /// <summary>
        /// Resolves many source PersonProfiles against the same target profile snapshot.
        /// </summary>
        public static IEnumerable<PersonProfileResolutionResult> ResolveAll(IEnumerable<PersonProfileDto> sourceProfiles, IReadOnlyCollection<PersonProfile> targetProfiles)
        {
            // This is an iterator, so Resolve runs only as the sequence is enumerated. A null
            // source list yields an empty sequence, and a null item yields a SourceProfileMissing
            // result.
            foreach (PersonProfileDto sourceProfile in sourceProfiles ?? Array.Empty<PersonProfileDto>())
            {
                yield return Resolve(sourceProfile, targetProfiles);
            }
        }

        /// <summary>
        /// Determines whether source and target profile descriptive rows match.
        /// </summary>
        public static bool PersonProfileMatches(PersonProfileDto sourceProfile, PersonProfile targetProfile)
        {
            // ShortName is compared after trimming and upper-casing. Description is trimmed and
            // compared ignoring case, and null or whitespace-only descriptions count as equal.
            // Example: "RN" with "Registered nurse" matches " rn " with "registered nurse ".
            return sourceProfile != null
                && targetProfile != null
                && string.Equals(NormalizeShortName(sourceProfile.ShortName), NormalizeShortName(targetProfile.ShortName), StringComparison.Ordinal)
                && string.Equals(NormalizeText(sourceProfile.Description), NormalizeText(targetProfile.Description), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Normalizes ShortName values for comparison.
        /// </summary>
        public static string NormalizeShortName(string shortName)
        {
            // ToUpperInvariant keeps the comparison independent of the current culture. Null and
            // whitespace both become empty.
            return string.IsNullOrWhiteSpace(shortName)
                ? string.Empty
                : shortName.Trim().ToUpperInvariant();
        }

        private static string NormalizeText(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? string.Empty : value.Trim();
        }

        /// <summary>
        /// Copies the raw target values, not the normalized ones, so messages show the stored text.
        /// </summary>
        private static void PopulateTarget(PersonProfileResolutionResult result, PersonProfile targetProfile)
        {
            if (result == null || targetProfile == null)
            {
                return;
            }

            result.TargetPersonProfileId = targetProfile.PersonProfileId;
            result.TargetShortName = targetProfile.ShortName;
            result.TargetDescription = targetProfile.Description;
        }
    }
}
