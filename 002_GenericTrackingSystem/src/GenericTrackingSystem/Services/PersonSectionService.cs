/*
 * Reads and writes PersonSection records through a repository unit of work, mapping entities to
 * and from PersonSectionDTO with AutoMapper. Read methods check their ids and then query the
 * PersonSection repository. The queryable variants run the query with ToList before mapping, so
 * the IQueryable they return works in memory over DTOs. Add and Update write through the
 * repository and then invalidate the lookup cache for PersonSection. The service disposes the unit
 * of work it was given through the standard dispose pattern.
 */
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GenericTrackingSystem.Services
{
    public class PersonSectionService : IPersonSectionService, IDisposable
    {
        /// <summary>
        /// Set once disposal has run, so a second Dispose call does not dispose the unit of work
        /// again.
        /// </summary>
        private bool _disposed = false;
        private readonly IMapper _mapper;
        private readonly ILookupCacheService _lookupCacheService;
        public IRepoUnitOfWork unitOfWork { get; private set; }

        public PersonSectionService(IRepoUnitOfWork unitOfWork, IMapper mapper, ILookupCacheService lookupCacheService)
        {
            this.unitOfWork = unitOfWork;
            _mapper = mapper;
            _lookupCacheService = lookupCacheService;
        }

        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run here, so the finalizer is told not to run it again.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // When called from the finalizer, disposing is false and the unit of work is left
                // alone, because it may already have been finalized.
                if (disposing)
                {
                    unitOfWork?.Dispose();
                }
                _disposed = true;
            }
        }

        ~PersonSectionService()
        {
            Dispose(false);
        }

        /// <summary>
        /// Get the person's PersonSection record by person profile id
        /// </summary>
        /// <param name="personProfileId"></param>
        /// <returns></returns>
        public PersonSectionDTO GetByProfileId(int personProfileId)
        {
            // Zero and negative ids are rejected before any query is made.
            if (personProfileId <= 0) throw new ArgumentException(Properties.Resources.Error_InvalidParameter);

            // If several sections share the profile id, only the first is returned. If none match,
            // the null result is passed to the mapper, which returns null under AutoMapper's
            // default settings.
            var result = unitOfWork.GetRepository<PersonSection>().Get(i => i.PersonProfileId == personProfileId).FirstOrDefault();
            return _mapper.Map<PersonSectionDTO>(result);
        }

        /// <summary>
        /// Get the person section record by person section id
        /// </summary>
        /// <param name="personSectionId"></param>
        /// <returns></returns>
        public PersonSectionDTO GetById(int personSectionId)
        {
            if (personSectionId <= 0) throw new ArgumentException(Properties.Resources.Error_InvalidParameter);

            var result = unitOfWork.GetRepository<PersonSection>().Get(i => i.PersonSectionId == personSectionId).FirstOrDefault();
            return _mapper.Map<PersonSectionDTO>(result);
        }

        /// <summary>
        /// Get the section description along with the personSectionId
        /// </summary>
        /// <param name="programId"></param>
        /// <param name="personProfileId"></param>
        /// <returns></returns>
        public IQueryable<PersonSectionDTO> GetPersonSections(int programId, int personProfileId)
        {
            if (programId <= 0 || personProfileId <= 0) throw new ArgumentException(Properties.Resources.Error_InvalidParameter);

            // ToList runs the query before mapping. Filters a caller adds to the returned
            // queryable run on DTOs in memory, not in the data source.
            var result = unitOfWork.GetRepository<PersonSection>().GetAsQueryable(i => i.ZENDALIXProgramId == programId && i.PersonProfileId == personProfileId).ToList();
            return _mapper.Map<List<PersonSectionDTO>>(result).AsQueryable();
        }

        /// <summary>
        /// Return all PersonSection instances
        /// </summary>
        /// <param name="orderBy"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public IEnumerable<PersonSectionDTO> GetAll(Func<IQueryable<PersonSection>, IOrderedQueryable<PersonSection>> orderBy = null, int? limit = null)
        {
            // The null filter returns every row, and orderBy and limit are passed through
            // unchanged.
            var result = unitOfWork.GetRepository<PersonSection>().Get(null, orderBy, limit);
            return _mapper.Map<IEnumerable<PersonSectionDTO>>(result);
        }

        /// <summary>
        /// Return all PersonSection instances
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PersonSectionDTO> GetAll()
        {
            // This parameterless overload sorts by SectionId, while the parameterless
            // GetAllAsQueryable sorts by PersonSectionId.
            return GetAll(q => q.OrderBy(i => i.SectionId));
        }

        /// <summary>
        /// Returns a collection of PersonSection instances as a queryable collection
        /// </summary>
        /// <returns></returns>
        public IQueryable<PersonSectionDTO> GetAllAsQueryable()
        {
            // The lambda argument selects the overload that takes orderBy and limit, with limit
            // left null.
            return GetAllAsQueryable(q => q.OrderBy(i => i.PersonSectionId));
        }

        /// <summary>
        /// Returns a collection of PersonSection instances as a queryable collection
        /// </summary>
        /// <param name="orderBy"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public IQueryable<PersonSectionDTO> GetAllAsQueryable(Func<IQueryable<PersonSection>, IOrderedQueryable<PersonSection>> orderBy = null, int? limit = null)
        {
            // Ordering and limit are applied by the repository before ToList, so only the limited
            // rows are loaded and mapped.
            var result = unitOfWork.GetRepository<PersonSection>().GetAsQueryable(null, orderBy, limit).ToList();
            return _mapper.Map<List<PersonSectionDTO>>(result).AsQueryable();
        }

        /// <summary>
        /// Add a single PersonSection entity to the data source
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public PersonSectionDTO Add(PersonSectionDTO entity)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));

            // The entity returned by Insert, not the input DTO, is mapped back to the caller.
            var result = unitOfWork.GetRepository<PersonSection>().Insert(_mapper.Map<PersonSection>(entity));
            // Invalidating after the write keeps cached PersonSection lookups from serving the
            // data as it was before the insert.
            _lookupCacheService.Invalidate<PersonSection>();
            return _mapper.Map<PersonSectionDTO>(result);
        }

        /// <summary>
        /// Update a single PersonSection entity with new information
        /// </summary>
        /// <param name="entity"></param>
        public void Update(PersonSectionDTO entity)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));

            // An unknown PersonSectionId throws the same ArgumentException used for invalid ids.
            // The key itself is never copied onto the loaded entity.
            var original = unitOfWork.GetRepository<PersonSection>().GetById(entity.PersonSectionId);
            if (original == null) throw new ArgumentException(Properties.Resources.Error_InvalidParameter);
            original.SectionId = entity.SectionId;
            original.PersonProfileId = entity.PersonProfileId;
            original.ZENDALIXProgramId = entity.ZENDALIXProgramId;
            // The creation fields are overwritten from the DTO as well. A caller must send the
            // original creation values, or they will be replaced.
            original.CreatedDateTime = entity.CreatedDateTime;
            original.CreatedById = entity.CreatedById;
            original.LastUpdatedById = entity.LastUpdatedById;
            original.LastUpdatedDateTime = entity.LastUpdatedDateTime;

            unitOfWork.GetRepository<PersonSection>().Update(original);
            // The cache is invalidated after the update for the same reason as in Add.
            _lookupCacheService.Invalidate<PersonSection>();
        }
    }
}
