/*
 * Exposes data types as a queryable read from the lookup cache rather than from the repository,
 * with optional sorting and an optional cap on the count. The unit of work and mapper are kept,
 * and the unit of work is disposed with the service, but listing never uses either of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using GenericTrackingSystem.Repository.Model;

namespace GenericTrackingSystem.Services
{
    public class DataTypeService : IDataTypeService
    {
        public IRepoUnitOfWork unitOfWork { get; private set; }
        private bool _disposed;
        private readonly IMapper _mapper;
        private readonly ILookupCacheService _lookupCache;

        public DataTypeService(IRepoUnitOfWork unitOfWork, IMapper mapper, ILookupCacheService lookupCache)
        {
            this.unitOfWork = unitOfWork;
            _mapper = mapper;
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
                    //dispose managed state (managed objects).
                    unitOfWork?.Dispose();
                }

                _disposed = true;
            }
        }

        ~DataTypeService()
        {
            Dispose(false);
        }

        /// <summary>
        /// Any non-null orderBy turns on sorting by ShortName, and the passed function itself is
        /// never called. limit is applied after sorting, so limit 5 on 12 cached types returns the
        /// first 5 by name. AsQueryable wraps the in-memory sequence, so any later query operators
        /// run in memory.
        /// </summary>
        public IQueryable<DataTypeDTO> GetAllAsQueryable(Func<IQueryable<QuareRio.Repository.Domain.DataType>, IOrderedQueryable<QuareRio.Repository.Domain.DataType>> orderBy = null,
            int? limit = null)
        {
            var types = _lookupCache.GetAllDataTypes(false);
            var query = (IEnumerable<DataTypeDTO>)types;
            if (orderBy != null)
                query = query.OrderBy(d => d.ShortName);
            if (limit.HasValue)
                query = query.Take(limit.Value);
            return query.AsQueryable();
        }
    }
}
