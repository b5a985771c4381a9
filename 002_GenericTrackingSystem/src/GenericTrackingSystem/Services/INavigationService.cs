using System.Collections.Generic;
using System.Linq;
using GenericTrackingSystem.Repository.Model;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Defines a service for navigation retrieval, administration, and persistence operations.
    /// </summary>
    public interface INavigationService
    {
        /// <summary>
        /// Returns all navigation entries as a queryable.
        /// </summary>
        /// <returns>A queryable collection of navigation DTOs.</returns>
        IQueryable<NavigationDTO> GetNavigationAsQueriable();

        /// <summary>
        /// Returns the administrative navigation entries for the specified person and path.
        /// </summary>
        /// <param name="peopleId">The person identifier.</param>
        /// <param name="path">The current URI path.</param>
        /// <returns>A list of navigation DTOs.</returns>
        List<NavigationDTO> GetAdminNavigation(int peopleId, string path);

        /// <summary>
        /// Returns the navigation administration view model for the specified person.
        /// </summary>
        /// <param name="people">The person requesting administration access.</param>
        /// <returns>The navigation administration view model.</returns>
        NavigationAdminViewModel GetNavigationAdminViewModel(PeopleDTO people);

        /// <summary>
        /// Returns the specified navigation entry.
        /// </summary>
        /// <param name="id">The navigation identifier.</param>
        /// <returns>The navigation DTO.</returns>
        NavigationDTO GetNavigationById(int id);

        /// <summary>
        /// Saves the specified navigation entry.
        /// </summary>
        /// <param name="navDto">The navigation DTO to save.</param>
        /// <param name="peopleId">The person identifier performing the save.</param>
        void SaveNavigation(NavigationDTO navDto, int peopleId);

        /// <summary>
        /// Deletes the specified navigation entry.
        /// </summary>
        /// <param name="navigationId">The navigation identifier.</param>
        /// <param name="peopleId">The person identifier performing the deletion.</param>
        void DeleteNavigation(int navigationId, int peopleId);

        /// <summary>
        /// Releases resources used by the service.
        /// </summary>
        void Dispose();
    }
}
