/*
 * Keeps in-process copies of database lookup tables, each loaded whole as a list of DTOs and held
 * in a MemoryCache under a key of the form EntityName_All. Every public GetAll method passes its
 * key, a loader and a freshly built expiry policy to GetOrLoad, which returns the cached list on a
 * hit and otherwise runs the loader under a per-key semaphore, stores the result and records load
 * statistics in a metadata dictionary that outlives cache expiry. Two expiry tiers exist, their
 * hour and minute counts read once in the constructor, while the on/off switch is re-read on every
 * call. Admin methods remove entries by exact key, by prefix or all at once, WarmUpTier1 pre-loads
 * the six first-tier lists, and Dispose releases the cache and every semaphore.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Caching;
using System.Threading;
using NLog;
using QuareRio.Repository.Domain;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Utilities;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// All cache state, hit counts and key locks are instance fields, so they only take effect
    /// across callers that share the same instance of this class.
    /// </summary>
    public class LookupCacheService : ILookupCacheService, IDisposable
    {
        /// <summary>
        /// Static logger shared by every instance; loads are logged at Info, disabled-path reads at
        /// Trace, removals at Debug and load failures at Error.
        /// </summary>
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Not readonly because InvalidateAll replaces it with a new MemoryCache; every read goes
        /// through this field, so code running after a reset sees the new, empty cache.
        /// </summary>
        private MemoryCache _cache;
        /// <summary>
        /// Taken only by InvalidateAll, around the swap of _cache, the clearing of metadata and the
        /// disposal of the old cache.
        /// </summary>
        private readonly object _cacheLock = new object();
        /// <summary>
        /// Source of every setting read here: the Enabled flag on each access, the two TTLs once in
        /// the constructor, and WarmUpOnStart on each warm-up.
        /// </summary>
        private readonly IAppSettings _appSettings;

        // Tier TTL values — resolved once at startup from IAppSettings.
        private readonly int _tier1TtlHours;
        /// <summary>
        /// With the default of 30, a second-tier list stored at time t expires at t plus 30
        /// minutes.
        /// </summary>
        private readonly int _tier2TtlMinutes;

        // Tracks which keys are active and their stats
        private readonly ConcurrentDictionary<string, CacheEntryInfo> _entryMetadata
            = new ConcurrentDictionary<string, CacheEntryInfo>();

        // Per-key locks to prevent thundering herd on cache miss
        private readonly ConcurrentDictionary<string, SemaphoreSlim> _keyLocks
            = new ConcurrentDictionary<string, SemaphoreSlim>();

        /// <summary>
        /// Set by Dispose(bool) so that a repeated Dispose call does not dispose the cache and
        /// semaphores a second time.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// The settings parameter is optional; null builds an AppSettingsWrapper, while a test can
        /// pass its own IAppSettings to control the Enabled flag and the TTLs.
        /// </summary>
        public LookupCacheService(IAppSettings appSettings = null)
        {
            // Explicit wrapper instantiation — no lazy IoC resolution.
            _appSettings = appSettings ?? new AppSettingsWrapper();

            // Named "LookupCache"; InvalidateAll creates its replacement under the same name.
            _cache = new MemoryCache("LookupCache");

            // Parse TTL values once at construction — missing or invalid values fall back to defaults.
            _tier1TtlHours   = ParseConfigInt("LookupCache:Tier1TtlHours", 24);
            // Both TTL fields are readonly, so a changed TTL setting only takes effect in a new
            // instance.
            _tier2TtlMinutes = ParseConfigInt("LookupCache:Tier2TtlMinutes", 30);

            // IsEnabled is evaluated here only for the log line, so the logged value reflects the
            // setting at construction time, not any later change.
            _logger.Info(
                "LookupCacheService initialized. Enabled={0}, Tier1TTL={1}h, Tier2TTL={2}m.",
                IsEnabled, _tier1TtlHours, _tier2TtlMinutes);
        }

        public bool IsEnabled
        {
            get
            {
                var val = _appSettings["LookupCache:Enabled"];
                // The flag defaults to on: a null or empty value returns true, and otherwise only
                // the word true, trimmed and in any letter case, enables caching. For example "
                // TRUE " gives true, while "false", "1" or "yes" gives false.
                return string.IsNullOrEmpty(val) || val.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
            }
        }

        // =====================================================================
        // TIER 1 — Global Static Lookups (24-hour TTL)
        // =====================================================================

        public List<ElementTypeDTO> GetAllElementTypes(bool forceReload = false)
            => GetOrLoad<ElementType, ElementTypeDTO>("ElementType_All", () => LoadElementTypes(), CreateTier1Policy(), forceReload);

        /// <summary>
        /// The policy argument is built before GetOrLoad runs, so its expiry is counted from this
        /// call and is used only if GetOrLoad stores a fresh load. The key is the entity name plus
        /// "_All", which Invalidate&lt;DataType&gt;() matches through its "DataType_" prefix.
        /// </summary>
        public List<DataTypeDTO> GetAllDataTypes(bool forceReload = false)
            => GetOrLoad<DataType, DataTypeDTO>("DataType_All", () => LoadDataTypes(), CreateTier1Policy(), forceReload);

        /// <summary>
        /// Passing forceReload true reloads from the database even when an entry is cached and
        /// replaces the stored list, with a new expiry counted from this call.
        /// </summary>
        public List<IconClassDTO> GetAllIconClasses(bool forceReload = false)
            => GetOrLoad<IconClass, IconClassDTO>("IconClass_All", () => LoadIconClasses(), CreateTier1Policy(), forceReload);

        public List<ProgramTypeDTO> GetAllProgramTypes(bool forceReload = false)
            => GetOrLoad<ProgramType, ProgramTypeDTO>("ProgramType_All", () => LoadProgramTypes(), CreateTier1Policy(), forceReload);

        public List<AuditLogActionDTO> GetAllAuditLogActions(bool forceReload = false)
            => GetOrLoad<AuditLogAction, AuditLogActionDTO>("AuditLogAction_All", () => LoadAuditLogActions(), CreateTier1Policy(), forceReload);

        /// <summary>
        /// "ElementValidationType_All" is a first-tier key while "ElementValidation_All" below is
        /// second tier, so the two related lists expire on different schedules.
        /// </summary>
        public List<ElementValidationTypeDTO> GetAllElementValidationTypes(bool forceReload = false)
            => GetOrLoad<ElementValidationType, ElementValidationTypeDTO>("ElementValidationType_All", () => LoadElementValidationTypes(), CreateTier1Policy(), forceReload);

        // =====================================================================
        // TIER 2 — Program-Level Lookups (30-minute TTL)
        // Each ZENDALIX Program has unique Props, Page Features, and Workflow definitions.
        // =====================================================================

        public List<PropDTO> GetAllProps(bool forceReload = false)
            => GetOrLoad<Prop, PropDTO>("Prop_All", () => LoadProps(), CreateTier2Policy(), forceReload);

        /// <summary>
        /// Second-tier lists use CreateTier2Policy and expire after the minute TTL; WarmUpTier1
        /// loads none of them, so each is first read from the database on its first request.
        /// </summary>
        public List<PropFormatDTO> GetAllPropFormats(bool forceReload = false)
            => GetOrLoad<PropFormat, PropFormatDTO>("PropFormat_All", () => LoadPropFormats(), CreateTier2Policy(), forceReload);

        /// <summary>
        /// "PropList_All" and "PropListValueLU_All" differ right after "PropList", so
        /// Invalidate&lt;PropList&gt;() with prefix "PropList_" removes the first and leaves the
        /// second.
        /// </summary>
        public List<PropListDTO> GetAllPropLists(bool forceReload = false)
            => GetOrLoad<PropList, PropListDTO>("PropList_All", () => LoadPropLists(), CreateTier2Policy(), forceReload);

        /// <summary>
        /// The entity type is PropListValueLU while the DTO is PropListValueLuDTO; the key follows
        /// the entity name, so Invalidate&lt;PropListValueLU&gt;() is the call that matches it.
        /// </summary>
        public List<PropListValueLuDTO> GetAllPropListValueLUs(bool forceReload = false)
            => GetOrLoad<PropListValueLU, PropListValueLuDTO>("PropListValueLU_All", () => LoadPropListValueLUs(), CreateTier2Policy(), forceReload);

        public List<ScoreDTO> GetAllScores(bool forceReload = false)
            => GetOrLoad<Score, ScoreDTO>("Score_All", () => LoadScores(), CreateTier2Policy(), forceReload);

        public List<SectionDTO> GetAllSections(bool forceReload = false)
            => GetOrLoad<Section, SectionDTO>("Section_All", () => LoadSections(), CreateTier2Policy(), forceReload);

        public List<TabDTO> GetAllTabs(bool forceReload = false)
            => GetOrLoad<Tab, TabDTO>("Tab_All", () => LoadTabs(), CreateTier2Policy(), forceReload);

        public List<ZENDALIXSystemDTO> GetAllZENDALIXSystems(bool forceReload = false)
            => GetOrLoad<ZENDALIXSystem, ZENDALIXSystemDTO>("ZENDALIXSystem_All", () => LoadZENDALIXSystems(), CreateTier2Policy(), forceReload);

        public List<ZENDALIXProgramDTO> GetAllZENDALIXPrograms(bool forceReload = false)
            => GetOrLoad<ZENDALIXProgram, ZENDALIXProgramDTO>("ZENDALIXProgram_All", () => LoadZENDALIXPrograms(), CreateTier2Policy(), forceReload);

        public List<NavigationDTO> GetAllNavigations(bool forceReload = false)
            => GetOrLoad<Navigation, NavigationDTO>("Navigation_All", () => LoadNavigations(), CreateTier2Policy(), forceReload);

        /// <summary>
        /// The key "NavigationPrivileges_All" does not start with "Navigation_", so
        /// Invalidate&lt;Navigation&gt;() leaves this list cached.
        /// </summary>
        public List<NavigationPrivilegesDTO> GetAllNavigationPrivileges(bool forceReload = false)
            => GetOrLoad<NavigationPrivileges, NavigationPrivilegesDTO>("NavigationPrivileges_All", () => LoadNavigationPrivileges(), CreateTier2Policy(), forceReload);

        public List<ElementClassDTO> GetAllElementClasses(bool forceReload = false)
            => GetOrLoad<ElementClass, ElementClassDTO>("ElementClass_All", () => LoadElementClasses(), CreateTier2Policy(), forceReload);

        /// <summary>
        /// Invalidate&lt;ElementValidation&gt;() uses prefix "ElementValidation_", which does not
        /// match the first-tier "ElementValidationType_All" key.
        /// </summary>
        public List<ElementValidationDTO> GetAllElementValidations(bool forceReload = false)
            => GetOrLoad<ElementValidation, ElementValidationDTO>("ElementValidation_All", () => LoadElementValidations(), CreateTier2Policy(), forceReload);

        public List<GridRepeatableDTO> GetAllGridRepeatables(bool forceReload = false)
            => GetOrLoad<GridRepeatable, GridRepeatableDTO>("GridRepeatable_All", () => LoadGridRepeatables(), CreateTier2Policy(), forceReload);

        public List<WorkflowDTO> GetAllWorkflows(bool forceReload = false)
            => GetOrLoad<Workflow, WorkflowDTO>("Workflow_All", () => LoadWorkflows(), CreateTier2Policy(), forceReload);

        public List<PersonSectionDTO> GetAllPersonSections(bool forceReload = false)
            => GetOrLoad<PersonSection, PersonSectionDTO>("PersonSection_All", () => LoadPersonSections(), CreateTier2Policy(), forceReload);

        public List<PageFeatureDTO> GetAllPageFeatures(bool forceReload = false)
            => GetOrLoad<PageFeature, PageFeatureDTO>("PageFeature_All", () => LoadPageFeatures(), CreateTier2Policy(), forceReload);

        public List<ProgramPageFeatureDTO> GetAllProgramPageFeatures(bool forceReload = false)
            => GetOrLoad<ProgramPageFeature, ProgramPageFeatureDTO>("ProgramPageFeature_All", () => LoadProgramPageFeatures(), CreateTier2Policy(), forceReload);

        public List<ProgramPageFeatureDetailDTO> GetAllProgramPageFeatureDetails(bool forceReload = false)
            => GetOrLoad<ProgramPageFeatureDetail, ProgramPageFeatureDetailDTO>("ProgramPageFeatureDetail_All", () => LoadProgramPageFeatureDetails(), CreateTier2Policy(), forceReload);

        public List<PersonProgramDTO> GetAllPersonPrograms(bool forceReload = false)
            => GetOrLoad<PersonProgram, PersonProgramDTO>("PersonProgram_All", () => LoadPersonPrograms(), CreateTier2Policy(), forceReload);

        /// <summary>
        /// "PersonProgramPrivilege_All" is not matched by the "PersonProgram_" prefix of
        /// Invalidate&lt;PersonProgram&gt;(), so the two lists are invalidated separately.
        /// </summary>
        public List<PersonProgramPrivilegeDTO> GetAllPersonProgramPrivileges(bool forceReload = false)
            => GetOrLoad<PersonProgramPrivilege, PersonProgramPrivilegeDTO>("PersonProgramPrivilege_All", () => LoadPersonProgramPrivileges(), CreateTier2Policy(), forceReload);

        /// <summary>
        /// Likewise "ProgramPage_" does not match "ProgramPageFeature_All" or
        /// "ProgramPageFeatureDetail_All"; each of those three keys needs its own invalidation.
        /// </summary>
        public List<ProgramPageDTO> GetAllProgramPages(bool forceReload = false)
            => GetOrLoad<ProgramPage, ProgramPageDTO>("ProgramPage_All", () => LoadProgramPages(), CreateTier2Policy(), forceReload);

        // =====================================================================
        // PROTECTED VIRTUAL LOADER METHODS — Override in unit tests to avoid DB
        // =====================================================================
        #region Loaders

        protected virtual List<ElementTypeDTO> LoadElementTypes()
        {
            // Each loader opens its own TrackingSystem context and disposes it when the using
            // block ends, so no context is shared between loads or kept alive by the cache. No
            // loader filters or sorts, so each list holds every row in the order the database
            // returns it.
            using (var context = new TrackingSystem())
            {
                // ToList runs the query before the using block ends; a query left unevaluated
                // would still depend on the context disposed right after. The Select projection is
                // part of the query, so only the listed columns are read, and Active is copied for
                // callers to filter on.
                return context.ElementTypes
                    .AsNoTracking()
                    .Select(e => new ElementTypeDTO
                    {
                        ElementTypeId    = e.ElementTypeId,
                        ShortName        = e.ShortName,
                        Active           = e.Active,
                        AllowDuplicate   = e.AllowDuplicate,
                        AllowGrid        = e.AllowGrid,
                        AllowTabs        = e.AllowTabs,
                        CanHaveMultiValue = e.CanHaveMultiValue
                    })
                    .ToList();
            }
        }

        protected virtual List<DataTypeDTO> LoadDataTypes()
        {
            using (var context = new TrackingSystem())
            {
                // Audit columns (created and updated by and when) are copied unchanged into the
                // DTO, as in most loaders below.
                return context.DataTypes
                    .AsNoTracking()
                    .Select(d => new DataTypeDTO
                    {
                        DataTypeId          = d.DataTypeId,
                        ShortName           = d.ShortName,
                        CreatedById         = d.CreatedById,
                        CreatedDateTime     = d.CreatedDateTime,
                        LastUpdatedById     = d.LastUpdatedById,
                        LastUpdatedDateTime = d.LastUpdatedDateTime
                    })
                    .ToList();
            }
        }

        protected virtual List<IconClassDTO> LoadIconClasses()
        {
            using (var context = new TrackingSystem())
            {
                // ElementTypeId ties each icon class to a row of the ElementType list, so callers
                // can match the two cached lists in memory.
                return context.IconClass
                    .AsNoTracking()
                    .Select(i => new IconClassDTO
                    {
                        IconClassId   = i.IconClassId,
                        ShortName     = i.ShortName,
                        Description   = i.Description,
                        ClassString   = i.ClassString,
                        Active        = i.Active,
                        ElementTypeId = i.ElementTypeId
                    })
                    .ToList();
            }
        }

        protected virtual List<ProgramTypeDTO> LoadProgramTypes()
        {
            using (var context = new TrackingSystem())
            {
                // Reaches the table through Set<ProgramType>() rather than a named context
                // property; the result has the same shape as the other loaders, a projected list.
                return context.Set<ProgramType>()
                    .AsNoTracking()
                    .Select(p => new ProgramTypeDTO
                    {
                        ProgramTypeId = p.ProgramTypeId,
                        ShortName     = p.ShortName,
                        Description   = p.Description,
                        IsActive      = p.IsActive
                    })
                    .ToList();
            }
        }

        protected virtual List<AuditLogActionDTO> LoadAuditLogActions()
        {
            using (var context = new TrackingSystem())
            {
                // Four columns only, with Active copied so inactive actions stay in the list.
                return context.AuditLogActions
                    .AsNoTracking()
                    .Select(a => new AuditLogActionDTO
                    {
                        AuditLogActionId = a.AuditLogActionId,
                        ShortName        = a.ShortName,
                        Description      = a.Description,
                        Active           = a.Active
                    })
                    .ToList();
            }
        }

        protected virtual List<ElementValidationTypeDTO> LoadElementValidationTypes()
        {
            using (var context = new TrackingSystem())
            {
                // Its ElementValidationTypeId is the value
                // ElementValidationDTO.ElementValidationTypeId refers to in
                // LoadElementValidations.
                return context.ElementValidationType
                    .AsNoTracking()
                    .Select(v => new ElementValidationTypeDTO
                    {
                        ElementValidationTypeId = v.ElementValidationTypeId,
                        ShortName               = v.ShortName,
                        Description             = v.Description,
                        IsActive                = v.IsActive,
                        CreatedById             = v.CreatedById,
                        CreatedDateTime         = v.CreatedDateTime,
                        LastUpdatedById         = v.LastUpdatedById,
                        LastUpdatedDateTime     = v.LastUpdatedDateTime
                    })
                    .ToList();
            }
        }

        protected virtual List<PropDTO> LoadProps()
        {
            using (var context = new TrackingSystem())
            {
                // The widest projection here; DataTypeId, ElementTypeID, ElementClassId and
                // IconClassId refer to rows of other cached lists, and ElementTypeID keeps its own
                // casing in both entity and DTO.
                return context.Props
                    .AsNoTracking()
                    .Select(p => new PropDTO
                    {
                        PropId                   = p.PropId,
                        ShortName                = p.ShortName,
                        Description              = p.Description,
                        DataTypeId               = p.DataTypeId,
                        ElementTypeID            = p.ElementTypeID,
                        Required                 = p.Required,
                        DefaultValue             = p.DefaultValue,
                        PlaceHolder              = p.PlaceHolder,
                        ElementClassId           = p.ElementClassId,
                        IconClassId              = p.IconClassId,
                        IconAlignment            = p.IconAlignment,
                        IsDeletable              = p.IsDeletable,
                        AllowedInFilter          = p.AllowedInFilter,
                        AllowedInSearchList      = p.AllowedInSearchList,
                        IsMultiValue             = p.IsMultiValue,
                        IsCommentRequired        = p.IsCommentRequired,
                        AutoPopulateSourceField  = p.AutoPopulateSourceField,
                        CreatedById              = p.CreatedById,
                        CreatedDateTime          = p.CreatedDateTime,
                        LastUpdatedById          = p.LastUpdatedById,
                        LastUpdatedDateTime      = p.LastUpdatedDateTime
                    })
                    .ToList();
            }
        }

        protected virtual List<PropFormatDTO> LoadPropFormats()
        {
            using (var context = new TrackingSystem())
            {
                // Places a PropId inside a SectionId using row, column and column span;
                // ElementValidationIds is copied as stored and is not resolved against the
                // ElementValidation list here.
                return context.PropFormats
                    .AsNoTracking()
                    .Select(pf => new PropFormatDTO
                    {
                        PropFormatId           = pf.PropFormatId,
                        SectionId              = pf.SectionId,
                        PropId                 = pf.PropId,
                        IsLast                 = pf.IsLast,
                        InRow                  = pf.InRow,
                        InColumn               = pf.InColumn,
                        ColSpan                = pf.ColSpan,
                        ElementValidationIds   = pf.ElementValidationIds,
                        AlignmentOnScreen      = pf.AlignmentOnScreen,
                        ElementClassId         = pf.ElementClassId,
                        IconClassId            = pf.IconClassId,
                        IconAlignment          = pf.IconAlignment,
                        ShortName              = pf.ShortName,
                        Description            = pf.Description,
                        Required               = pf.Required,
                        PlaceHolder            = pf.PlaceHolder,
                        AutoPopulate           = pf.AutoPopulate,
                        IsAuditable            = pf.IsAuditable,
                        IsInternalUseOnly      = pf.IsInternalUseOnly,
                        IsDoNotCopy            = pf.IsDoNotCopy,
                        CreatedById            = pf.CreatedById,
                        CreatedDateTime        = pf.CreatedDateTime,
                        LastUpdatedById        = pf.LastUpdatedById,
                        LastUpdatedDateTime    = pf.LastUpdatedDateTime
                    })
                    .ToList();
            }
        }

        protected virtual List<PropListDTO> LoadPropLists()
        {
            using (var context = new TrackingSystem())
            {
                // Url, DisplayVal and DbVal are copied as stored; no list values are looked up or
                // expanded.
                return context.PropLists
                    .AsNoTracking()
                    .Select(pl => new PropListDTO
                    {
                        PropListId          = pl.PropListId,
                        ShortName           = pl.ShortName,
                        Url                 = pl.Url,
                        DisplayVal          = pl.DisplayVal,
                        DbVal               = pl.DbVal,
                        Active              = pl.Active,
                        CreatedById         = pl.CreatedById,
                        CreatedDateTime     = pl.CreatedDateTime,
                        LastUpdatedById     = pl.LastUpdatedById,
                        LastUpdatedDateTime = pl.LastUpdatedDateTime
                    })
                    .ToList();
            }
        }

        protected virtual List<PropListValueLuDTO> LoadPropListValueLUs()
        {
            using (var context = new TrackingSystem())
            {
                // Each row links one PropListId to one PropId together with a ListOrientation
                // value.
                return context.PropListValueLU
                    .AsNoTracking()
                    .Select(lv => new PropListValueLuDTO
                    {
                        PropListValueLUId   = lv.PropListValueLUId,
                        PropListId          = lv.PropListId,
                        PropId              = lv.PropId,
                        ListOrientation     = lv.ListOrientation,
                        CreatedById         = lv.CreatedById,
                        CreatedDateTime     = lv.CreatedDateTime,
                        LastUpdatedById     = lv.LastUpdatedById,
                        LastUpdatedDateTime = lv.LastUpdatedDateTime
                    })
                    .ToList();
            }
        }

        protected virtual List<ScoreDTO> LoadScores()
        {
            using (var context = new TrackingSystem())
            {
                // Each score refers to a PropId from the Prop list.
                return context.Scores
                    .AsNoTracking()
                    .Select(s => new ScoreDTO
                    {
                        ScoreId     = s.ScoreId,
                        ShortName   = s.ShortName,
                        Description = s.Description,
                        PropId      = s.PropId
                    })
                    .ToList();
            }
        }

        protected virtual List<SectionDTO> LoadSections()
        {
            using (var context = new TrackingSystem())
            {
                // DisplayOrder is copied but not applied; callers that need ordered sections must
                // sort the cached list themselves.
                return context.Sections
                    .AsNoTracking()
                    .Select(s => new SectionDTO
                    {
                        SectionId           = s.SectionId,
                        ShortName           = s.ShortName,
                        ZENDALIXProgramId        = s.ZENDALIXProgramId,
                        DisplayOrder        = s.DisplayOrder,
                        Description         = s.Description,
                        CreatedById         = s.CreatedById,
                        CreatedDateTime     = s.CreatedDateTime,
                        LastUpdatedById     = s.LastUpdatedById,
                        LastUpdatedDateTime = s.LastUpdatedDateTime
                    })
                    .ToList();
            }
        }

        protected virtual List<TabDTO> LoadTabs()
        {
            using (var context = new TrackingSystem())
            {
                // Only the id, main title and description of each tab are read.
                return context.Tabs
                    .AsNoTracking()
                    .Select(t => new TabDTO
                    {
                        TabId          = t.TabId,
                        TabMainTitle   = t.TabMainTitle,
                        TabDescription = t.TabDescription
                    })
                    .ToList();
            }
        }

        protected virtual List<ZENDALIXSystemDTO> LoadZENDALIXSystems()
        {
            using (var context = new TrackingSystem())
            {
                // AllowAutoCompleteOnForms is copied alongside the usual active flag and audit
                // columns.
                return context.ZENDALIXSystems
                    .AsNoTracking()
                    .Select(s => new ZENDALIXSystemDTO
                    {
                        ZENDALIXSystemId             = s.ZENDALIXSystemId,
                        ShortName               = s.ShortName,
                        Description             = s.Description,
                        Active                  = s.Active,
                        AllowAutoCompleteOnForms = s.AllowAutoCompleteOnForms,
                        CreatedById             = s.CreatedById,
                        CreatedDateTime         = s.CreatedDateTime,
                        LastUpdatedById         = s.LastUpdatedById,
                        LastUpdatedDateTime     = s.LastUpdatedDateTime
                    })
                    .ToList();
            }
        }

        protected virtual List<ZENDALIXProgramDTO> LoadZENDALIXPrograms()
        {
            using (var context = new TrackingSystem())
            {
                // Carries the system, navigation and program-type ids each program refers to, plus
                // its draft-save and contract-number flags.
                return context.ZENDALIXProgram
                    .AsNoTracking()
                    .Select(p => new ZENDALIXProgramDTO
                    {
                        ZENDALIXProgramId                 = p.ZENDALIXProgramId,
                        ZENDALIXSystemId                  = p.ZENDALIXSystemId,
                        NavigationId                 = p.NavigationId,
                        ShortName                    = p.ShortName,
                        Description                  = p.Description,
                        Active                       = p.Active,
                        RequireContractNumber        = p.RequireContractNumber,
                        ProgramTypeId                = p.ProgramTypeId,
                        AllowsDraftSaveWithoutValidation = p.AllowsDraftSaveWithoutValidation,
                        CreatedById                  = p.CreatedById,
                        CreatedDateTime              = p.CreatedDateTime,
                        LastUpdatedById              = p.LastUpdatedById,
                        LastUpdatedDateTime          = p.LastUpdatedDateTime
                    })
                    .ToList();
            }
        }

        protected virtual List<NavigationDTO> LoadNavigations()
        {
            using (var context = new TrackingSystem())
            {
                // ParentNavigationId is copied so a tree can be built from this flat list;
                // IconCLassId keeps its own spelling in both entity and DTO.
                return context.Navigations
                    .AsNoTracking()
                    .Select(n => new NavigationDTO
                    {
                        NavigationId        = n.NavigationId,
                        Name                = n.Name,
                        ShortName           = n.ShortName,
                        Description         = n.Description,
                        IsActive            = n.IsActive,
                        DisplayOrder        = n.DisplayOrder,
                        ParentNavigationId  = n.ParentNavigationId,
                        IconCLassId         = n.IconCLassId,
                        Path                = n.Path
                    })
                    .ToList();
            }
        }

        protected virtual List<NavigationPrivilegesDTO> LoadNavigationPrivileges()
        {
            using (var context = new TrackingSystem())
            {
                // Each row carries a NavigationId with both a PersonProfileId and a PeopleId,
                // copied as stored.
                return context.NavigationPrivileges
                    .AsNoTracking()
                    .Select(np => new NavigationPrivilegesDTO
                    {
                        NavigationPrivilegeId = np.NavigationPrivilegeId,
                        NavigationId          = np.NavigationId,
                        PersonProfileId       = np.PersonProfileId,
                        PeopleId              = np.PeopleId
                    })
                    .ToList();
            }
        }

        protected virtual List<ElementClassDTO> LoadElementClasses()
        {
            using (var context = new TrackingSystem())
            {
                // Like IconClass, each element class carries an ElementTypeId and a ClassString.
                return context.ElementClass
                    .AsNoTracking()
                    .Select(ec => new ElementClassDTO
                    {
                        ElementClassId      = ec.ElementClassId,
                        ShortName           = ec.ShortName,
                        ClassString         = ec.ClassString,
                        Description         = ec.Description,
                        Active              = ec.Active,
                        ElementTypeId       = ec.ElementTypeId,
                        CreatedById         = ec.CreatedById,
                        CreatedDateTime     = ec.CreatedDateTime,
                        LastUpdatedById     = ec.LastUpdatedById,
                        LastUpdatedDateTime = ec.LastUpdatedDateTime
                    })
                    .ToList();
            }
        }

        protected virtual List<ElementValidationDTO> LoadElementValidations()
        {
            using (var context = new TrackingSystem())
            {
                // Parameter is copied as stored; its meaning depends on the referenced validation
                // type.
                return context.ElementValidation
                    .AsNoTracking()
                    .Select(ev => new ElementValidationDTO
                    {
                        ElementValidationId     = ev.ElementValidationId,
                        ElementValidationTypeId = ev.ElementValidationTypeId,
                        Parameter               = ev.Parameter,
                        CreatedById             = ev.CreatedById,
                        CreatedDateTime         = ev.CreatedDateTime,
                        LastUpdatedById         = ev.LastUpdatedById,
                        LastUpdatedDateTime     = ev.LastUpdatedDateTime
                    })
                    .ToList();
            }
        }

        protected virtual List<GridRepeatableDTO> LoadGridRepeatables()
        {
            using (var context = new TrackingSystem())
            {
                // Grid title and caption plus audit columns only.
                return context.GridRepeatable
                    .AsNoTracking()
                    .Select(gr => new GridRepeatableDTO
                    {
                        GridRepeatableId    = gr.GridRepeatableId,
                        GridTitle           = gr.GridTitle,
                        GridCaption         = gr.GridCaption,
                        CreatedById         = gr.CreatedById,
                        CreatedDateTime     = gr.CreatedDateTime,
                        LastUpdatedById     = gr.LastUpdatedById,
                        LastUpdatedDateTime = gr.LastUpdatedDateTime
                    })
                    .ToList();
            }
        }

        protected virtual List<WorkflowDTO> LoadWorkflows()
        {
            using (var context = new TrackingSystem())
            {
                // Each workflow carries the program id it belongs to and an Active flag.
                return context.Workflow
                    .AsNoTracking()
                    .Select(w => new WorkflowDTO
                    {
                        WorkflowId  = w.WorkflowId,
                        Name        = w.Name,
                        Description = w.Description,
                        ZENDALIXProgramId = w.ZENDALIXProgramId,
                        Active      = w.Active
                    })
                    .ToList();
            }
        }

        protected virtual List<PersonSectionDTO> LoadPersonSections()
        {
            using (var context = new TrackingSystem())
            {
                // Links a PersonProfileId to a SectionId within a program.
                return context.PersonSections
                    .AsNoTracking()
                    .Select(ps => new PersonSectionDTO
                    {
                        PersonSectionId     = ps.PersonSectionId,
                        PersonProfileId     = ps.PersonProfileId,
                        ZENDALIXProgramId        = ps.ZENDALIXProgramId,
                        SectionId           = ps.SectionId,
                        CreatedById         = ps.CreatedById,
                        CreatedDateTime     = ps.CreatedDateTime,
                        LastUpdatedById     = ps.LastUpdatedById,
                        LastUpdatedDateTime = ps.LastUpdatedDateTime
                    })
                    .ToList();
            }
        }

        protected virtual List<PageFeatureDTO> LoadPageFeatures()
        {
            using (var context = new TrackingSystem())
            {
                // Three columns, with no program id; program-specific values come from the
                // ProgramPageFeature list.
                return context.PageFeature
                    .AsNoTracking()
                    .Select(pf => new PageFeatureDTO
                    {
                        Description      = pf.Description,
                        PageFeatureId    = pf.PageFeatureId,
                        ShortName        = pf.ShortName
                    })
                    .ToList();
            }
        }

        protected virtual List<ProgramPageFeatureDTO> LoadProgramPageFeatures()
        {
            using (var context = new TrackingSystem())
            {
                // Joins a PageFeatureId to a ProgramPageId with the DefaultValue for that page.
                return context.ProgramPageFeature
                    .AsNoTracking()
                    .Select(entity => new ProgramPageFeatureDTO
                    {
                        ProgramPageFeatureId = entity.ProgramPageFeatureId,
                        PageFeatureId        = entity.PageFeatureId,
                        DefaultValue         = entity.DefaultValue,
                        ProgramPageId        = entity.ProgramPageId
                    })
                    .ToList();
            }
        }

        protected virtual List<ProgramPageFeatureDetailDTO> LoadProgramPageFeatureDetails()
        {
            using (var context = new TrackingSystem())
            {
                // Each detail row belongs to a ProgramPageFeatureId and may refer to a PropId,
                // with DisplayOrder copied but not applied.
                return context.ProgramPageFeatureDetail
                    .AsNoTracking()
                    .Select(d => new ProgramPageFeatureDetailDTO
                    {
                        ProgramPageFeatureDetailId = d.ProgramPageFeatureDetailId,
                        ShortName                  = d.ShortName,
                        DisplayName                = d.DisplayName,
                        DisplayOrder               = d.DisplayOrder,
                        ProgramPageFeatureId       = d.ProgramPageFeatureId,
                        PropId                     = d.PropId,
                        Default                    = d.Default
                    })
                    .ToList();
            }
        }

        protected virtual List<PersonProgramDTO> LoadPersonPrograms()
        {
            using (var context = new TrackingSystem())
            {
                // Carries the profile, program, page, access and privilege ids of each row, all
                // copied as stored.
                return context.PersonPrograms
                    .AsNoTracking()
                    .Select(entity => new PersonProgramDTO
                    {
                        Active                  = entity.Active,
                        PersonProgramAccessId   = entity.PersonProgramAccessId,
                        CreatedById             = entity.CreatedById,
                        CreatedDateTime         = entity.CreatedDateTime,
                        ZENDALIXProgramId            = entity.ZENDALIXProgramId,
                        LastUpdatedById         = entity.LastUpdatedById,
                        LastUpdatedDateTime     = entity.LastUpdatedDateTime,
                        PersonProfileId         = entity.PersonProfileId,
                        PersonProgramId         = entity.PersonProgramId,
                        PersonProgramPrivilegeId = entity.PersonProgramPrivilegeId,
                        ProgramPageId           = entity.ProgramPageId
                    })
                    .ToList();
            }
        }

        protected virtual List<PersonProgramPrivilegeDTO> LoadPersonProgramPrivileges()
        {
            using (var context = new TrackingSystem())
            {
                // ForPrograms is copied as stored; this loader does not interpret it.
                return context.PersonProgramPrivileges
                    .AsNoTracking()
                    .Select(entity => new PersonProgramPrivilegeDTO
                    {
                        CreatedById             = entity.CreatedById,
                        CreatedDateTime         = entity.CreatedDateTime,
                        LastUpdatedById         = entity.LastUpdatedById,
                        LastUpdatedDateTime     = entity.LastUpdatedDateTime,
                        ShortName               = entity.ShortName,
                        PersonProgramPrivilegeId = entity.PersonProgramPrivilegeId,
                        ForPrograms             = entity.ForPrograms
                    })
                    .ToList();
            }
        }

        protected virtual List<ProgramPageDTO> LoadProgramPages()
        {
            using (var context = new TrackingSystem())
            {
                // Each program page carries the id of the program it belongs to.
                return context.ProgramPage
                    .AsNoTracking()
                    .Select(entity => new ProgramPageDTO
                    {
                        CreatedById         = entity.CreatedById,
                        CreatedDateTime     = entity.CreatedDateTime,
                        LastUpdatedById     = entity.LastUpdatedById,
                        LastUpdatedDateTime = entity.LastUpdatedDateTime,
                        ShortName           = entity.ShortName,
                        Description         = entity.Description,
                        ZENDALIXProgramId        = entity.ZENDALIXProgramId,
                        ProgramPageId       = entity.ProgramPageId
                    })
                    .ToList();
            }
        }

        #endregion

        // =====================================================================
        // CORE CACHE LOGIC
        // =====================================================================
        #region Core Cache Logic

        /// <summary>
        /// Returns the cached list for <paramref name="cacheKey"/>, loading it from the
        /// database via <paramref name="loader"/> if the cache is disabled, the key is
        /// absent, or <paramref name="forceReload"/> is true.
        ///
        /// When the cache is disabled (feature flag off), <paramref name="loader"/> is
        /// called directly and its result returned — no MemoryCache interaction, no key
        /// locks, no logging beyond a single trace message.
        ///
        /// Thread safety is provided by a per-key SemaphoreSlim to prevent multiple
        /// threads issuing concurrent DB queries for the same cold key (thundering herd).
        /// The outer check before acquiring the lock is a fast path; the inner check
        /// inside the lock re-validates that another thread may have just populated
        /// the entry while this thread was waiting.
        /// </summary>
        /// <typeparam name="TEntity">Entity type the cached lookup belongs to.</typeparam>
        /// <typeparam name="TDto">DTO type stored in the cache.</typeparam>
        /// <param name="cacheKey">Fully-qualified key, e.g. "ElementType_All" or "Prop_All".</param>
        /// <param name="loader">
        /// Delegate that performs the database query and returns List&lt;TDto&gt;.
        /// Wrapped with lambda at call site, e.g.:
        ///   GetAllProps(...)  =&gt; GetOrLoad("Prop_All", () =&gt; LoadProps(), CreateTier2Policy(), ...)
        /// </param>
        /// <param name="policy">
        /// Pre-built CacheItemPolicy. Must be constructed by CreateTier1Policy() or
        /// CreateTier2Policy() and this parameter must correspond correctly to the tier of
        /// <paramref name="cacheKey"/> — this is enforced by the call-site wrapper, not here.
        /// </param>
        /// <param name="forceReload">
        /// When true, bypasses the cache read and re-issues the DB query, storing the
        /// result under the same key (overwriting the existing entry).
        /// </param>
        /// <returns>List&lt;TDto&gt; — cached lookup list, or fresh DB result when forced.</returns>
        private List<TDto> GetOrLoad<TEntity, TDto>(
            string cacheKey,
            Func<List<TDto>> loader,
            CacheItemPolicy policy,
            bool forceReload = false)
            where TEntity : class
        {
            // -----------------------------------------------------------------
            // FEATURE FLAG BYPASS — evaluated before any cache or lock machinery.
            // IsEnabled reads from IAppSettings on every call (no static caching).
            // -----------------------------------------------------------------
            if (!IsEnabled)
            {
                _logger.Trace("LookupCache: Disabled — loading {0} directly from DB.", cacheKey);
                // Nothing is stored or counted on this path, so GetCacheStatus only shows loads
                // made while caching was on, and loader exceptions reach the caller without the
                // Error log used below.
                return loader();
            }

            // -----------------------------------------------------------------
            // FAST PATH (no lock) — return immediately on cache hit without
            // acquiring any SemaphoreSlim. The vast majority of steady-state
            // requests should exit here.
            // When forceReload is true we skip this entirely and go straight to
            // reload below.
            // -----------------------------------------------------------------
            if (!forceReload)
            {
                // The as cast yields null both when the key is absent and when the stored value is
                // not a List<TDto>, and either case falls through to a load.
                var cachedItem = _cache.Get(cacheKey) as List<TDto>;
                if (cachedItem != null)
                {
                    // Track hit on metadata (best-effort — no lock needed for Interlocked ops)
                    CacheEntryInfo hitEntry;
                    // Hits are counted only if a metadata entry exists; every load creates one, so
                    // a hit normally finds it.
                    if (_entryMetadata.TryGetValue(cacheKey, out hitEntry))
                        Interlocked.Increment(ref hitEntry._hitCount);

                    // MemoryCache stores references, so every caller on a hit receives the same
                    // list instance, not a copy.
                    return cachedItem;
                }
            }

            // -----------------------------------------------------------------
            // THUNDERING HERD PROTECTION — one SemaphoreSlim per cache key.
            //
            // Multiple Tier-1 lookups can experience concurrent misses on the same
            // key (e.g. all 6 Tier-1 endpoints hit simultaneously at startup or after
            // a cache invalidation).  Without this lock every thread would issue its
            // own database query for identical data.
            //
            // Lock granularity is per-key (not global) so fetching Props does not
            // block threads fetching DataTypes.
            //
            // The SemaphoreSlim is stored in _keyLocks and never removed after
            // creation — lock objects are cheap (one per distinct cache key) and
            // are disposed together with the service.
            // -----------------------------------------------------------------
            var keyLock = _keyLocks.GetOrAdd(cacheKey, _ => new SemaphoreSlim(1, 1));
            // Wait has no timeout, so a thread missing on a key another thread is loading blocks
            // for that whole database query; threads on other keys are not affected.
            keyLock.Wait();
            try
            {
                // -----------------------------------------------------------------
                // DOUBLE-CHECK INSIDE LOCK — another thread may have populated this
                // key while we were waiting for the semaphore.  If so, return the
                // freshly cached value and avoid a redundant DB round-trip.
                // -----------------------------------------------------------------
                if (!forceReload)
                {
                    // Example: threads A and B both miss "Prop_All"; A takes the semaphore and
                    // loads while B waits, then B finds A's list here and returns it, so the
                    // database is queried once.
                    var doubleCheckItem = _cache.Get(cacheKey) as List<TDto>;
                    if (doubleCheckItem != null)
                    {
                        CacheEntryInfo hitEntry2;
                        if (_entryMetadata.TryGetValue(cacheKey, out hitEntry2))
                            Interlocked.Increment(ref hitEntry2._hitCount);
                        return doubleCheckItem;
                    }
                }

                // -----------------------------------------------------------------
                // CACHE MISS (or forceReload) — execute the caller-supplied loader.
                // The loader encapsulates the EF query and returns an already-mapped
                // List<TDto> — this method is entity-type-agnostic beyond the generic
                // constraint.
                // -----------------------------------------------------------------
                _logger.Debug("LookupCache: Loading {0} from database.", cacheKey);

                // The stopwatch covers only the loader call, the query and its mapping, not the
                // cache write or metadata updates.
                var sw = Stopwatch.StartNew();
                // A loader exception is thrown before the Set below, so the cache and metadata
                // keep their prior state; after a failed forced reload the earlier entry is still
                // served.
                var items = loader();
                sw.Stop();

                // Store result in MemoryCache using the caller-supplied policy
                _cache.Set(cacheKey, items, policy);

                // Record metadata for the status endpoint
                var info = _entryMetadata.GetOrAdd(cacheKey, _ => new CacheEntryInfo { Key = cacheKey });
                // ItemCount and LoadedAtUtc are overwritten on each load and describe only the
                // latest one, while the counters below accumulate until the key is invalidated.
                info.ItemCount = items.Count;
                info.LoadedAtUtc = DateTime.UtcNow;
                // The expiry comes from the caller's policy, built before the load: with 30
                // minutes it is 30 minutes after the policy was created, a little less than 30
                // minutes after the load ends. Both tier policies set a finite expiry, so they
                // never take the null branch.
                info.ExpiresAtUtc = policy.AbsoluteExpiration != ObjectCache.InfiniteAbsoluteExpiration
                    ? (DateTime?)policy.AbsoluteExpiration.UtcDateTime
                    : null;
                // Every load counts as a miss, including forceReload calls that found an entry
                // already cached.
                Interlocked.Increment(ref info._missCount);
                // Totals the load time across loads; dividing by the miss count gives the average,
                // so loads of 40, 60 and 50 ms give 150 in total and 50 on average.
                Interlocked.Add(ref info._totalLoadMs, sw.ElapsedMilliseconds);

                _logger.Info("LookupCache: Loaded {0} — {1} items in {2}ms.",
                    cacheKey, items.Count, sw.ElapsedMilliseconds);

                // Returns the instance just stored, so this caller and later hits share one list.
                return items;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "LookupCache: Failed to load {0}.", cacheKey);
                // throw; rethrows the same exception with its original stack after the key has
                // been logged.
                throw;
            }
            finally
            {
                // Released in finally so a failed load does not leave the semaphore taken, which
                // would block every later miss on this key at Wait.
                keyLock.Release();
            }
        }

        private CacheItemPolicy CreateTier1Policy()
        {
            // A new policy per call, with expiry counted from now: a Tier1TtlHours of 24 means an
            // entry stored from this policy expires 24 hours after this call. Every entry's
            // RemovedCallback is OnCacheEntryRemoved.
            return new CacheItemPolicy
            {
                AbsoluteExpiration = DateTimeOffset.UtcNow.AddHours(_tier1TtlHours),
                RemovedCallback = OnCacheEntryRemoved
            };
        }

        private CacheItemPolicy CreateTier2Policy()
        {
            // Same as the first tier but measured in minutes from _tier2TtlMinutes.
            return new CacheItemPolicy
            {
                AbsoluteExpiration = DateTimeOffset.UtcNow.AddMinutes(_tier2TtlMinutes),
                RemovedCallback = OnCacheEntryRemoved
            };
        }

        private void OnCacheEntryRemoved(CacheEntryRemovedArguments args)
        {
            // MemoryCache calls this when an entry leaves the cache, such as at expiry; it only
            // logs. Because metadata stays, GetCacheStatus may list keys that are no longer
            // cached, with ExpiresAtUtc showing when they lapsed.
            _logger.Debug("LookupCache: Entry '{0}' removed. Reason: {1}.",
                args.CacheItem.Key, args.RemovedReason);
            // Do NOT remove from _entryMetadata here — keep stats for the status endpoint
        }

        #endregion

        // =====================================================================
        // ADMIN OPERATIONS
        // =====================================================================
        #region Admin Operations

        public void Invalidate<TEntity>() where TEntity : class
        {
            // Remove all entries whose key starts with "EntityName_" to catch sub-key entries
            var prefix = typeof(TEntity).Name + "_";
            // Example: Invalidate<Prop>() uses prefix "Prop_", which matches "Prop_All" but not
            // "PropFormat_All", since the underscore must follow the full type name.
            InvalidateByPrefix(prefix);
        }

        public void Invalidate<TEntity>(string subKey) where TEntity : class
        {
            // Builds one exact key from the simple type name; Invalidate<Prop>("All") removes
            // "Prop_All".
            var key = typeof(TEntity).Name + "_" + subKey;
            // Removing an absent key changes nothing, and the Info log below is written whether or
            // not anything was there.
            _cache.Remove(key);
            CacheEntryInfo info;
            // Metadata is dropped with the entry, so this key's hit, miss and load-time counters
            // start again from zero on the next load.
            _entryMetadata.TryRemove(key, out info);
            _logger.Info("LookupCache: Invalidated '{0}'.", key);
        }

        /// <summary>
        /// Matching is case-insensitive and runs over _entryMetadata keys, so it finds every key
        /// loaded since the last InvalidateAll, expired ones included, and skips keys never loaded.
        /// Example: prefix "Prop" without an underscore matches "Prop_All", "PropFormat_All",
        /// "PropList_All" and "PropListValueLU_All".
        /// </summary>
        public void InvalidateByPrefix(string keyPrefix)
        {
            // ToList collects the matching keys before the loop removes any, and its count feeds
            // the log below.
            var keysToRemove = _entryMetadata.Keys
                .Where(k => k.StartsWith(keyPrefix, StringComparison.OrdinalIgnoreCase))
                .ToList();

            foreach (var key in keysToRemove)
            {
                _cache.Remove(key);
                CacheEntryInfo info;
                _entryMetadata.TryRemove(key, out info);
            }

            // Nothing is logged when no key matched.
            if (keysToRemove.Count > 0)
            {
                _logger.Info("LookupCache: Invalidated {0} entries with prefix '{1}'.",
                    keysToRemove.Count, keyPrefix);
            }
        }

        /// <summary>
        /// Replaces the whole cache instead of removing keys one by one, so every entry goes at
        /// once whatever its key; the semaphores in _keyLocks are kept and reused for later loads.
        /// </summary>
        public void InvalidateAll()
        {
            _logger.Warn("LookupCache: Full cache reset requested.");
            lock (_cacheLock)
            {
                // The new cache is assigned before the old one is disposed, so the field is never
                // left pointing at a disposed cache.
                var oldCache = _cache;
                _cache = new MemoryCache("LookupCache");
                // Clearing metadata resets every key's statistics, and InvalidateByPrefix has no
                // keys to match until lists are loaded again.
                _entryMetadata.Clear();
                oldCache.Dispose();
            }
            _logger.Info("LookupCache: Full cache reset complete.");
        }

        /// <summary>
        /// Pre-loads all Tier 1 (static) lookup data into cache on startup.
        /// </summary>
        public void WarmUpTier1()
        {
            // With caching off, each GetAll call below would query the database and keep nothing,
            // so warm-up is skipped.
            if (!IsEnabled)
            {
                _logger.Info("LookupCache: Cache is disabled — skipping Tier 1 warm-up.");
                return;
            }

            var warmUpEnabled = _appSettings["LookupCache:WarmUpOnStart"];
            // Warm-up runs unless the setting is the word false, trimmed and in any letter case; a
            // missing value or other text such as "no" still warms up.
            if (string.Equals(warmUpEnabled?.Trim(), "false", StringComparison.OrdinalIgnoreCase))
            {
                _logger.Info("LookupCache: WarmUpOnStart is false — skipping Tier 1 warm-up.");
                return;
            }

            _logger.Info("LookupCache: Warming up Tier 1 caches...");
            var sw = Stopwatch.StartNew();

            try
            {
                // Each call goes through GetOrLoad with forceReload false, so lists already cached
                // are not reloaded; an exception from one call skips the calls after it, and those
                // lists load on their first request.
                GetAllElementTypes();
                GetAllDataTypes();
                GetAllIconClasses();
                GetAllProgramTypes();
                GetAllAuditLogActions();
                GetAllElementValidationTypes();
            }
            catch (Exception ex)
            {
                // Warm-up failure is non-fatal — lazy load will retry on first request
                _logger.Error(ex, "LookupCache: Tier 1 warm-up failed. Application will continue — entries will be lazily loaded on first access.");
            }

            sw.Stop();
            // Written after a failure too, reporting the time spent up to that point.
            _logger.Info("LookupCache: Tier 1 warm-up complete in {0}ms.", sw.ElapsedMilliseconds);
        }

        /// <summary>
        /// The new dictionary holds the keys present at the moment of the call; later loads or
        /// invalidations do not add or remove keys in it.
        /// </summary>
        public Dictionary<string, CacheEntryInfo> GetCacheStatus()
        {
            // Return a snapshot copy to prevent callers from holding a reference to mutable state
            return new Dictionary<string, CacheEntryInfo>(_entryMetadata);
        }

        #endregion

        // =====================================================================
        // IDISPOSABLE
        // =====================================================================
        #region IDisposable

        public void Dispose()
        {
            // Releases managed resources through Dispose(true), then tells the runtime no
            // finalization is needed for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The guard makes repeat calls do nothing once resources have been released.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Disposes whichever cache is current; a cache replaced by InvalidateAll was
                    // already disposed there.
                    _cache?.Dispose();
                    // _keyLocks is never cleared, so this disposes one semaphore for every key
                    // that missed while caching was on since construction.
                    foreach (var keyLock in _keyLocks.Values)
                    {
                        keyLock.Dispose();
                    }
                }
                // Set even when disposing is false, so any later call returns at the guard.
                _disposed = true;
            }
        }

        #endregion

        // =====================================================================
        // PRIVATE HELPERS
        // =====================================================================
        #region Private Helpers

        private int ParseConfigInt(string key, int defaultValue)
        {
            var val = _appSettings[key];
            // Missing, empty or non-numeric text makes TryParse fail and returns the default; "48"
            // gives 48, while "48h" gives the default.
            return int.TryParse(val, out int result) ? result : defaultValue;
        }

        #endregion
    }
}
