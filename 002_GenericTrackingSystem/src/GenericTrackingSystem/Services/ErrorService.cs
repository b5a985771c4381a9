/*
 * Reads and records error entries through the repository, turning entities into ErrorDTO objects
 * with AutoMapper. Listing projects the whole error set with ProjectTo, so the mapping becomes
 * part of the query. Adding inserts one entity and maps the instance that Insert returns. The unit
 * of work is disposed with the service.
 */
using System;
using System.Linq;
using AutoMapper.QueryableExtensions;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;

namespace GenericTrackingSystem.Services
{
    public class ErrorService : IErrorService
    {
        private QuareRio.Repository.Interface.IRepoUnitOfWork _unitOfWork { get; set; }
        private readonly AutoMapper.IMapper _mapper;
        private bool _disposed;

        public ErrorService(IRepoUnitOfWork unitOfWork, AutoMapper.IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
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
                    _unitOfWork?.Dispose();
                }

                _disposed = true;
            }
        }

        ~ErrorService()
        {
            Dispose(false);
        }

        public IQueryable<Repository.Model.ErrorDTO> GetAllErrorsAsQueryable()
        {
            // ProjectTo uses the mapper's configuration, so a map from Error to ErrorDTO must be
            // configured or building the query fails.
            return _unitOfWork.GetRepository<QuareRio.Repository.Domain.Error>()
                .GetAsQueryable()
                .ProjectTo<Repository.Model.ErrorDTO>(_mapper.ConfigurationProvider);
        }

        public Repository.Model.ErrorDTO Add(QuareRio.Repository.Domain.Error entity)
        {
            // A null entity is rejected before anything reaches the repository. The returned DTO
            // is built from the instance that Insert returns, not from the argument.
            if (entity == null) throw new ArgumentNullException(nameof(entity));
            var inserted = _unitOfWork.GetRepository<QuareRio.Repository.Domain.Error>().Insert(entity);
            return _mapper.Map<Repository.Model.ErrorDTO>(inserted);
        }
    }
}
