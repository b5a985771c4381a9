/*
 * Reads and maintains element types, serving reads from the lookup cache and sending writes
 * through the repository. GetById tries the cache first and falls back to the repository, turning
 * a found entity into a DTO with MapToDto. Save and Delete write through the unit of work, call
 * SaveChanges, and then invalidate the cached element types so the next cache read sees the
 * change. Listing sorts only by ShortName and can cap the count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using GenericTrackingSystem.Repository.Model;

namespace GenericTrackingSystem.Services
{
    public class ElementTypeService : IElementTypeService
    {
        public IRepoUnitOfWork unitOfWork { get; private set; }
        private bool _disposed;
        private readonly ILookupCacheService _lookupCache;

        public ElementTypeService(IRepoUnitOfWork unitOfWork, ILookupCacheService lookupCache)
        {
            this.unitOfWork = unitOfWork;
            _lookupCache = lookupCache;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    unitOfWork?.Dispose();
                }
                _disposed = true;
            }
        }

        ~ElementTypeService()
        {
            Dispose(false);
        }

        /// <summary>
        /// A non-null orderBy only switches on ShortName ordering, and the passed function is never
        /// called. limit is applied after ordering.
        /// </summary>
        public IQueryable<ElementTypeDTO> GetAllAsQueryable(Func<IQueryable<ElementType>, IOrderedQueryable<ElementType>> orderBy = null,
            int? limit = null)
        {
            var types = _lookupCache.GetAllElementTypes(false);
            var query = (IEnumerable<ElementTypeDTO>)types;
            if (orderBy != null)
                query = query.OrderBy(e => e.ShortName);
            if (limit.HasValue)
                query = query.Take(limit.Value);
            return query.AsQueryable();
        }

        public ElementTypeDTO GetById(int elementTypeId)
        {
            // A cache miss falls through to a direct repository read. The method returns null only
            // when both the cache and the repository miss.
            var entity = _lookupCache.GetAllElementTypes(false).FirstOrDefault(e => e.ElementTypeId == elementTypeId);
            if (entity != null) return entity;
            var repo = unitOfWork.GetRepository<ElementType>();
            var raw = repo.GetById(elementTypeId);
            return raw == null ? null : MapToDto(raw);
        }

        public ElementTypeDTO Save(ElementTypeDTO dto)
        {
            // ShortName must contain non-whitespace text, and it is stored trimmed, so "  Box " is
            // saved as "Box".
            if (dto == null) throw new ArgumentNullException(nameof(dto));
            if (string.IsNullOrWhiteSpace(dto.ShortName)) throw new ArgumentException("ShortName is required.", nameof(dto));

            ElementType entity;
            // An id of 0 means a new record: the entity is built from the DTO and inserted, and
            // the instance returned by Insert is the one mapped back. For any other id the record
            // must exist, otherwise an InvalidOperationException is thrown before anything is
            // saved.
            if (dto.ElementTypeId == 0)
            {
                entity = new ElementType
                {
                    ShortName = dto.ShortName.Trim(),
                    CanHaveMultiValue = dto.CanHaveMultiValue,
                    Active = dto.Active,
                    AllowDuplicate = dto.AllowDuplicate,
                    AllowGrid = dto.AllowGrid,
                    AllowTabs = dto.AllowTabs
                };
                entity = unitOfWork.GetRepository<ElementType>().Insert(entity);
            }
            else
            {
                entity = unitOfWork.GetRepository<ElementType>().GetById(dto.ElementTypeId);
                if (entity == null) throw new InvalidOperationException($"ElementType with ID {dto.ElementTypeId} not found.");
                entity.ShortName = dto.ShortName.Trim();
                entity.CanHaveMultiValue = dto.CanHaveMultiValue;
                entity.Active = dto.Active;
                entity.AllowDuplicate = dto.AllowDuplicate;
                entity.AllowGrid = dto.AllowGrid;
                entity.AllowTabs = dto.AllowTabs;
                unitOfWork.GetRepository<ElementType>().Update(entity);
            }

            // The cache is invalidated only after SaveChanges returns. If saving throws, the cache
            // keeps its old entries.
            unitOfWork.SaveChanges();
            _lookupCache.Invalidate<ElementType>();
            return MapToDto(entity);
        }

        public void Delete(int elementTypeId)
        {
            // Flips Active instead of removing the row: an active type becomes inactive, and a
            // second call makes it active again.
            var entity = unitOfWork.GetRepository<ElementType>().GetById(elementTypeId);
            if (entity == null) throw new InvalidOperationException($"ElementType with ID {elementTypeId} not found.");
            entity.Active = !entity.Active;
            unitOfWork.GetRepository<ElementType>().Update(entity);
            unitOfWork.SaveChanges();
            _lookupCache.Invalidate<ElementType>();
        }

        /// <summary>
        /// Copies each entity field one-for-one into a new DTO. It is used for results read from
        /// the repository in GetById and Save.
        /// </summary>
        private static ElementTypeDTO MapToDto(ElementType entity) => new ElementTypeDTO
        {
            ElementTypeId = entity.ElementTypeId,
            ShortName = entity.ShortName,
            CanHaveMultiValue = entity.CanHaveMultiValue,
            Active = entity.Active,
            AllowDuplicate = entity.AllowDuplicate,
            AllowGrid = entity.AllowGrid,
            AllowTabs = entity.AllowTabs
        };
    }
}
