using System;
using System.Linq;
using QuareRio.Repository.Domain;
using GenericTrackingSystem.Repository.Model;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Defines a service for program types.
    /// </summary>
    public interface IProgramTypeService
    {   
        /// <summary>
        /// Returns all program types as a queryable DTO collection.
        /// </summary>
        /// <returns>A queryable collection of program types.</returns>
        IQueryable<ProgramTypeDTO> GetAllProgramTypesAsQueryable();

        /// <summary>
        /// Returns all program types as a queryable DTO collection.
        /// The data-shaping predicate shapes the data based on the specified sorting predicate and record count.
        /// </summary>
        /// <param name="orderBy">The optional sorting predicate.</param>
        /// <param name="limit">The maximum number of records.</param>
        /// <returns>A queryable collection of program types.</returns>
        IQueryable<ProgramTypeDTO> GetAllProgramTypesAsQueryable(Func<IQueryable<ProgramType>, 
            IOrderedQueryable<ProgramType>> orderBy = null, int? limit = null);
        
        /// <summary>
        /// Releases resources used by the service.
        /// </summary>
        void Dispose();
    }
}
