/*
 * Lets a System Admin manage the injected lookup cache over HTTP. An admin can clear everything
 * and re-warm the first tier, clear the entries for one entity by key prefix, or list what is
 * currently cached. Each response also reports whether the cache is enabled.
 */
using System.Net.Http;
using System.Web.Http;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;

namespace QuareRio.Controllers.api
{
    [RoutePrefix("api/cache")]
    public class CacheController : ApiController
    {
        private readonly ILookupCacheService _lookupCache;

        public CacheController(ILookupCacheService lookupCache)
        {
            _lookupCache = lookupCache;
        }

        /// <summary>
        /// POST /api/cache/reload
        /// Invalidates the entire lookup cache and re-warms Tier 1 caches.
        /// Requires System Admin.
        /// </summary>
        [HttpPost]
        [Route("reload")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult ReloadAll()
        {
            // Invalidation runs whether or not the cache is enabled; re-warming happens only when
            // it is.
            _lookupCache.InvalidateAll();
            if (_lookupCache.IsEnabled)
                _lookupCache.WarmUpTier1();

            return Ok(new
            {
                Success = true,
                Message = "Full cache reset complete. Tier 1 caches re-warmed.",
                CacheEnabled = _lookupCache.IsEnabled
            });
        }

        /// <summary>
        /// POST /api/cache/reload/{entityName}
        /// Invalidates all cache entries whose key starts with the given entity name prefix.
        /// Requires System Admin.
        /// </summary>
        [HttpPost]
        [Route("reload/{entityName}")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult ReloadEntity(string entityName)
        {
            if (string.IsNullOrWhiteSpace(entityName))
                return BadRequest("entityName is required.");

            // The name is trimmed and suffixed with an underscore, so "Program" clears keys
            // starting with "Program_" but not keys starting with "ProgramType_". The message
            // below echoes the untrimmed name.
            _lookupCache.InvalidateByPrefix(entityName.Trim() + "_");

            return Ok(new
            {
                Success = true,
                Message = $"Cache entries with prefix '{entityName}_' invalidated.",
                CacheEnabled = _lookupCache.IsEnabled
            });
        }

        /// <summary>
        /// GET /api/cache/status
        /// Returns metadata on all current cache entries.
        /// Requires System Admin.
        /// </summary>
        [HttpGet]
        [Route("status")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GetStatus()
        {
            var status = _lookupCache.GetCacheStatus();
            return Ok(new
            {
                CacheEnabled = _lookupCache.IsEnabled,
                TotalEntries = status.Count,
                TotalLoadedItems = System.Linq.Enumerable.Sum(status.Values, e => e.ItemCount),
                Entries = System.Linq.Enumerable.Select(
                    System.Linq.Enumerable.OrderBy(status.Values, e => e.Key),
                    e => new
                    {
                        e.Key,
                        e.ItemCount,
                        e.LoadedAtUtc,
                        e.ExpiresAtUtc
                    })
            });
        }
    }
}
