using System;
using System.Collections.Generic;
using GenericTrackingSystem.Services.ProgramExport.DTOs;

namespace GenericTrackingSystem.Services.ProgramExport
{
    /// <summary>
    /// Records source-to-target primary key mappings for one install attempt or preview.
    /// </summary>
    internal sealed class ImportIdMapper
    {
        private readonly List<ImportIdMapDto> _maps = new List<ImportIdMapDto>();
        /// <summary>
        /// Keyed by "entityType:sourceId" with case-insensitive entity types, so "Section:5" and
        /// "section:5" are the same mapping.
        /// </summary>
        private readonly Dictionary<string, int> _sourceToTarget = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Gets all recorded import ID maps.
        /// </summary>
        public IReadOnlyList<ImportIdMapDto> Maps => _maps;

        /// <summary>
        /// Records a source ID that was inserted as a new target record.
        /// </summary>
        public void TrackCreated(string entityType, int sourceId, int targetId, string naturalKey)
        {
            Track(entityType, sourceId, targetId, naturalKey, wasReused: false, wasCreated: true);
        }

        /// <summary>
        /// Records a source ID that maps to an existing target record.
        /// </summary>
        public void TrackReused(string entityType, int sourceId, int targetId, string naturalKey)
        {
            Track(entityType, sourceId, targetId, naturalKey, wasReused: true, wasCreated: false);
        }

        /// <summary>
        /// Attempts to retrieve a previously recorded source-to-target ID mapping.
        /// </summary>
        public bool TryGetTargetId(string entityType, int sourceId, out int targetId)
        {
            return _sourceToTarget.TryGetValue(BuildKey(entityType, sourceId), out targetId);
        }

        /// <summary>
        /// Requires a previously recorded source-to-target ID mapping.
        /// </summary>
        public int GetTargetId(string entityType, int sourceId)
        {
            // Throws instead of returning a default so a child row is never written with an
            // unmapped parent ID.
            if (!TryGetTargetId(entityType, sourceId, out int targetId))
            {
                throw new InvalidOperationException($"No import ID mapping exists for {entityType} source ID {sourceId}.");
            }

            return targetId;
        }

        private void Track(string entityType, int sourceId, int targetId, string naturalKey, bool wasReused, bool wasCreated)
        {
            ImportIdMapDto map = new ImportIdMapDto
            {
                EntityType = entityType,
                SourceId = sourceId,
                TargetId = targetId,
                NaturalKey = naturalKey,
                WasReused = wasReused,
                WasCreated = wasCreated
            };

            // The list keeps every call, including repeats, while the dictionary keeps only the
            // latest target for a key; Maps can therefore hold duplicates that lookups no longer
            // reflect.
            _maps.Add(map);
            _sourceToTarget[BuildKey(entityType, sourceId)] = targetId;
        }

        private static string BuildKey(string entityType, int sourceId)
        {
            // A null entity type is keyed as empty, so a null and an empty entity type share
            // mappings.
            return $"{entityType ?? string.Empty}:{sourceId}";
        }
    }
}
