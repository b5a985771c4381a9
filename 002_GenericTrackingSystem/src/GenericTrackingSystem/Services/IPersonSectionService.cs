using QuareRio.Repository.Domain;
using GenericTrackingSystem.Repository.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Defines a service for person-section assignments.
    /// </summary>
    public interface IPersonSectionService
    {
        /// <summary>
        /// Returns the person-section assignment for the specified profile.
        /// </summary>
        /// <param name="personProfileId">The person profile identifier.</param>
        /// <returns>The matching person-section DTO. Otherwise, null.</returns>
        PersonSectionDTO GetByProfileId(int personProfileId);

        /// <summary>
        /// Returns the person-section assignment with the specified identifier.
        /// </summary>
        /// <param name="personSectionId">The person-section identifier.</param>
        /// <returns>The matching person-section DTO. Otherwise, null.</returns>
        PersonSectionDTO GetById(int personSectionId);

        /// <summary>
        /// Returns person-section assignments for the specified program and profile.
        /// </summary>
        /// <param name="programId">The program identifier.</param>
        /// <param name="personProfileId">The person profile identifier.</param>
        /// <returns>Matching person-section assignments.</returns>
        IQueryable<PersonSectionDTO> GetPersonSections(int programId, int personProfileId);

        /// <summary>
        /// Returns all person-section assignments as a DTO collection.
        /// </summary>
        /// <param name="orderBy">Optional sorting function.</param>
        /// <param name="limit">Optional maximum number of results.</param>
        /// <returns>All person-section assignments.</returns>
        IEnumerable<PersonSectionDTO> GetAll(Func<IQueryable<PersonSection>, 
            IOrderedQueryable<PersonSection>> orderBy = null, int? limit = null);

        /// <summary>
        /// Returns all person-section assignments as a DTO collection.
        /// </summary>
        /// <returns>All person-section assignments.</returns>
        IEnumerable<PersonSectionDTO> GetAll();

        /// <summary>
        /// Returns all person-section assignments as a queryable DTO collection.
        /// </summary>
        /// <returns>A queryable collection of person-section assignments.</returns>
        IQueryable<PersonSectionDTO> GetAllAsQueryable();

        /// <summary>
        /// Returns person-section assignments matching the optional query shaping logic
        /// as a queryable DTO collection.
        /// </summary>
        /// <param name="orderBy">Optional sorting function.</param>
        /// <param name="limit">Optional maximum number of results.</param>
        /// <returns>A queryable collection of matching person-section assignments.</returns>
        IQueryable<PersonSectionDTO> GetAllAsQueryable(Func<IQueryable<PersonSection>, 
            IOrderedQueryable<PersonSection>> orderBy = null, int? limit = null);

        /// <summary>
        /// Adds a person-section assignment.
        /// </summary>
        /// <param name="entity">The person-section assignment to add.</param>
        /// <returns>The added person-section DTO.</returns>
        PersonSectionDTO Add(PersonSectionDTO entity);

        /// <summary>
        /// Updates the specified person-section assignment.
        /// </summary>
        /// <param name="entity">The person-section assignment to update.</param>
        void Update(PersonSectionDTO entity);

        /// <summary>
        /// Releases resources used by the service.
        /// </summary>
        void Dispose();
    }
}
