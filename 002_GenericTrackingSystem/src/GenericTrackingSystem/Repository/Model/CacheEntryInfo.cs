using System;

namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// What the lookup cache knows of one entry: its size, when it was loaded and expires, and
    /// its hit, miss and load-time counters (fields, so that they can be updated with Interlocked).
    /// </summary>
    public class CacheEntryInfo
    {
        public string Key { get; set; }
        public int ItemCount { get; set; }
        public DateTime LoadedAtUtc { get; set; }
        public DateTime? ExpiresAtUtc { get; set; }

        public long _hitCount;
        public long _missCount;
        public long _totalLoadMs;
    }
}
