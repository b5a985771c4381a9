/*
 * Lists element validations straight from the repository as a queryable of DTOs, each carrying the
 * short name and description of its validation type. The caller's orderBy and limit are passed to
 * the repository query, and the Select projection is added on top, so the query runs only when the
 * result is enumerated. The mapper is kept but not used by this listing.
 */
using System;
using System.Linq;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using GenericTrackingSystem.Repository.Model;
using System.Data;


namespace GenericTrackingSystem.Services
{
    public class ElementValidationService : IElementValidationService
    {
        public IRepoUnitOfWork unitOfWork { get; private set; }
        private bool _disposed;
        private readonly AutoMapper.IMapper _mapper;

        public ElementValidationService(IRepoUnitOfWork unitOfWork, AutoMapper.IMapper mapper)
        {
            this.unitOfWork = unitOfWork;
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
                    //dispose managed state (managed objects).
                    unitOfWork?.Dispose();
                }

                _disposed = true;
            }
        }

        ~ElementValidationService()
        {
            Dispose(false);
        }

        public IQueryable<ElementValidationDTO> GetAllElementValidationsAsQueryable(
            Func<IQueryable<ElementValidation>, IOrderedQueryable<ElementValidation>> orderBy = null,
            int? limit = null)
        {
            // filter is null, so every validation is returned, subject only to limit.
            return
                unitOfWork
                .GetRepository<ElementValidation>()
                .GetAsQueryable(filter: null,
                    orderBy,
                    limit)
                .Select(e => new ElementValidationDTO
                {
                    ElementValidationId = e.ElementValidationId,
                    ElementValidationTypeId = e.ElementValidationTypeId,

                    Parameter = e.Parameter,
                    ShortName = e.ElementValidationType == null ? "" : e.ElementValidationType.ShortName,
                    Description = e.ElementValidationType.Description == null ? "" : e.ElementValidationType.Description,

                    CreatedById = e.CreatedById,
                    CreatedDateTime = e.CreatedDateTime,
                    LastUpdatedById = e.LastUpdatedById,
                    LastUpdatedDateTime = e.LastUpdatedDateTime
                });
        }
    }
}
