using System;
using System.Collections.Generic;
using GenericTrackingSystem.Repository.Model;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Caching layer for lookup data with stock-query administration
    /// </summary>
    public interface ILookupCacheService : IDisposable
    {
        #region Properties

        /// <summary>
        /// Gets whether caching is enabled by configuration
        /// </summary>
        bool IsEnabled { get; }

        #endregion

        #region Cached Lookup Methods - Tier 1

        /// <summary>
        /// Gets all element types
        /// </summary>
        /// <param name="forceReload">Force reload from database, bypassing cache</param>
        /// <returns>List of element types</returns>
        List<ElementTypeDTO> GetAllElementTypes(bool forceReload = false);

        /// <summary>
        /// Gets all data types
        /// </summary>
        List<DataTypeDTO> GetAllDataTypes(bool forceReload = false);

        /// <summary>
        /// Gets all icon classes
        /// </summary>
        List<IconClassDTO> GetAllIconClasses(bool forceReload = false);

        /// <summary>
        /// Gets all program types
        /// </summary>
        List<ProgramTypeDTO> GetAllProgramTypes(bool forceReload = false);

        /// <summary>
        /// Gets all audit log actions
        /// </summary>
        List<AuditLogActionDTO> GetAllAuditLogActions(bool forceReload = false);

        #endregion

        #region Cached Lookup Methods - Tier 2

        /// <summary>
        /// Gets all element validation types
        /// </summary>
        List<ElementValidationTypeDTO> GetAllElementValidationTypes(bool forceReload = false);

        /// <summary>
        /// Gets all props
        /// </summary>
        List<PropDTO> GetAllProps(bool forceReload = false);

        /// <summary>
        /// Gets all prop formats
        /// </summary>
        List<PropFormatDTO> GetAllPropFormats(bool forceReload = false);

        /// <summary>
        /// Gets all prop lists
        /// </summary>
        List<PropListDTO> GetAllPropLists(bool forceReload = false);

        /// <summary>
        /// Gets all prop list value LUs
        /// </summary>
        List<PropListValueLuDTO> GetAllPropListValueLUs(bool forceReload = false);

        /// <summary>
        /// Gets all scores
        /// </summary>
        List<ScoreDTO> GetAllScores(bool forceReload = false);

        /// <summary>
        /// Gets all sections
        /// </summary>
        List<SectionDTO> GetAllSections(bool forceReload = false);

        /// <summary>
        /// Gets all tabs
        /// </summary>
        List<TabDTO> GetAllTabs(bool forceReload = false);

        /// <summary>
        /// Gets all ZENDALIX systems
        /// </summary>
        List<ZENDALIXSystemDTO> GetAllZENDALIXSystems(bool forceReload = false);

        /// <summary>
        /// Gets all ZENDALIX programs
        /// </summary>
        List<ZENDALIXProgramDTO> GetAllZENDALIXPrograms(bool forceReload = false);

        /// <summary>
        /// Gets all navigations
        /// </summary>
        List<NavigationDTO> GetAllNavigations(bool forceReload = false);

        #endregion

        #region Cached Lookup Methods - Tier 3

        /// <summary>
        /// Gets all navigation privileges
        /// </summary>
        List<NavigationPrivilegesDTO> GetAllNavigationPrivileges(bool forceReload = false);

        /// <summary>
        /// Gets all element classes
        /// </summary>
        List<ElementClassDTO> GetAllElementClasses(bool forceReload = false);

        /// <summary>
        /// Gets all element validations
        /// </summary>
        List<ElementValidationDTO> GetAllElementValidations(bool forceReload = false);

        /// <summary>
        /// Gets all grid repeatables
        /// </summary>
        List<GridRepeatableDTO> GetAllGridRepeatables(bool forceReload = false);

        /// <summary>
        /// Gets all workflows
        /// </summary>
        List<WorkflowDTO> GetAllWorkflows(bool forceReload = false);

        /// <summary>
        /// Gets all person sections
        /// </summary>
        List<PersonSectionDTO> GetAllPersonSections(bool forceReload = false);

        /// <summary>
        /// Gets all page features
        /// </summary>
        List<PageFeatureDTO> GetAllPageFeatures(bool forceReload = false);

        /// <summary>
        /// Gets all program page features
        /// </summary>
        List<ProgramPageFeatureDTO> GetAllProgramPageFeatures(bool forceReload = false);

        /// <summary>
        /// Gets all program page feature details
        /// </summary>
        List<ProgramPageFeatureDetailDTO> GetAllProgramPageFeatureDetails(bool forceReload = false);

        #endregion

        #region Cached Lookup Methods - Tier 4

        /// <summary>
        /// Gets all person programs
        /// </summary>
        List<PersonProgramDTO> GetAllPersonPrograms(bool forceReload = false);

        /// <summary>
        /// Gets all person program privileges
        /// </summary>
        List<PersonProgramPrivilegeDTO> GetAllPersonProgramPrivileges(bool forceReload = false);

        /// <summary>
        /// Gets all program pages
        /// </summary>
        List<ProgramPageDTO> GetAllProgramPages(bool forceReload = false);

        #endregion

        #region Cache Invalidation Methods

        /// <summary>
        /// Invalidates specific cache entry by entity type
        /// </summary>
        void Invalidate<TEntity>() where TEntity : class;

        /// <summary>
        /// Invalidates specific cache entry by entity type and subkey
        /// </summary>
        void Invalidate<TEntity>(string subKey) where TEntity : class;

        /// <summary>
        /// Invalidates all cache entries with specific prefix
        /// </summary>
        void InvalidateByPrefix(string keyPrefix);

        /// <summary>
        /// Invalidates all cache entries
        /// </summary>
        void InvalidateAll();

        /// <summary>
        /// Blocks until all Tier 1 cache entries are populated.
        /// Called during application startup to ensure foundational lookup data is warm
        /// before the first user-registry request arrives.  Safe to call multiple times
        /// (subsequent calls hit the cache instantly).
        /// </summary>
        void WarmUpTier1();

        #endregion

        #region Cache Administration Methods

        /// <summary>
        /// Gets the current cache status showing all cached keys and their metadata
        /// </summary>
        /// <returns>Dictionary of cache key with cache entry metadata</returns>
        Dictionary<string, CacheEntryInfo> GetCacheStatus();

        #endregion
    }
}
