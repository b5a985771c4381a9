using GenericTrackingSystem.Repository.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Defines a service for people, people's information, roles, privileges, and session manipulation.
    /// </summary>
    public interface IPeopleService
    {
        /// <summary>
        /// Returns the people matching the specified identifier as a DTO.
        /// </summary>
        /// <param name="peopleId">The identifier of the people.</param>
        /// <returns>The People DTO matching the identifier. Otherwise, null.</returns>
        PeopleDTO GetPeopleById(int peopleId);

        /// <summary>
        /// Returns people matching the specified email as a DTO.
        /// </summary>
        /// <param name="email">The email address.</param>
        /// <returns>The People DTO matching the email address. Otherwise, null.</returns>
        PeopleDTO GetPeopleByEmail(string email);

        /// <summary>
        /// Returns people matching the specified username as a DTO.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <returns>The People DTO matching the username. Otherwise, null.</returns>
        PeopleDTO GetPeopleByUsername(string username);

        /// <summary>
        /// Returns all People as a DTO list.
        /// </summary>
        /// <returns>A list of People DTO.</returns>
        List<PeopleDTO> GetPeopleList();

        /// <summary>
        /// Releases resources used by the service.
        /// </summary>
        void Dispose();

        /// <summary>
        /// Returns all people as a DTO collection.
        /// </summary>
        /// <param name="orderBy">The optional sorting predicate.</param>
        /// <param name="limit">The maximum number of records.</param>
        /// <returns>A DTO collection of all people.</returns>
        IEnumerable<PeopleDTO> GetAll(Func<IQueryable<QuareRio.Repository.Domain.People>, 
            IOrderedQueryable<QuareRio.Repository.Domain.People>> orderBy = null, 
            int? limit = null);

        /// <summary>
        /// Returns all people as a DTO collection.
        /// </summary>
        /// <returns>A DTO collection of all people.</returns>
        IEnumerable<PeopleDTO> GetAll();

        /// <summary>
        /// Returns all person profiles as a DTO collection.
        /// </summary>
        /// <returns>A DTO collection of person profiles.</returns>
        IEnumerable<PersonProfileDTO> GetAllProfiles();

        /// <summary>
        /// Returns all person profiles as a queryable DTO collection.
        /// </summary>
        /// <returns>A queryable DTO collection of person profiles</returns>
        IQueryable<PersonProfileDTO> GetAllProfilesAsQueryable();

        /// <summary>
        /// Deletes the specified person profile.
        /// </summary>
        /// <param name="personProfile">The person profile DTO to delete.</param>
        void Delete(PersonProfileDTO personProfile);

        /// <summary>
        /// Returns all person programs as a queryable DTO collection.
        /// </summary>
        /// <param name="activeOnly">Whether only active records should be returned.</param>
        /// <returns>A queryable DTO collection of person programs.</returns>
        IQueryable<PersonProgramDTO> GetAllPersonProgramsAsQueryable(bool activeOnly);

        /// <summary>
        /// Returns all people as a queryable DTO collection.
        /// </summary>
        /// <returns>A queryable DTO collection of all people.</returns>
        IQueryable<PeopleDTO> GetAllAsQueryable();

        /// <summary>
        /// Returns all people matching the specified data-shaping predicate as a queryable DTO collection.
        /// The data-shaping predicate shapes the data based on the specified filter, sorting, and
        /// include properties predicates.
        /// </summary>
        /// <param name="filter">The optional filter predicate.</param>
        /// <param name="orderBy">The optional sorting predicate.</param>
        /// <param name="includeProperties">The optional include properties predicates.</param>
        /// <returns>A queryable DTO collection of all people.</returns>
        IQueryable<PeopleDTO> GetAllAsQueryableNoTracking(
            System.Linq.Expressions.Expression<Func<QuareRio.Repository.Domain.People, bool>> filter = null,
            Func<IQueryable<QuareRio.Repository.Domain.People>, IOrderedQueryable<QuareRio.Repository.Domain.People>> orderBy = null,
            params System.Linq.Expressions.Expression<Func<QuareRio.Repository.Domain.People, object>>[] includeProperties);

        /// <summary>
        /// Returns all people matching the specified data-shaping predicate as a queryable DTO collection.
        /// The data-shaping predicate shapes the data based on the specified sorting predicate and record count.
        /// </summary>
        /// <param name="orderBy">The optional sorting predicate.</param>
        /// <param name="limit">The maximum number of records.</param>
        /// <returns>A queryable DTO collection of all people.</returns>
        IQueryable<PeopleDTO> GetAllAsQueryable(Func<IQueryable<QuareRio.Repository.Domain.People>, 
            IOrderedQueryable<QuareRio.Repository.Domain.People>> orderBy = null, 
            int? limit = null);
        
        /// <summary>
        /// Returns a people's access privilege to the specified property.
        /// </summary>
        /// <param name="profileId">The person profile identifier.</param>
        /// <param name="propId">The property identifier.</param>
        /// <param name="sectionId">The section identifier.</param>
        /// <returns>
        /// A whole number representing a people's access privilege to the specified property.
        /// Otherwise, 0.
        /// </returns>
        int ReturnPeoplePropAccess(int profileId, int propId, int sectionId);
        
        /// <summary>
        /// Returns a people's access privilege to the specified property.
        /// </summary>
        /// <param name="profileId">The person profile identifier.</param>
        /// <param name="propId">The property identifier.</param>
        /// <param name="section">The Section DTO.</param>
        /// <param name="personPrograms">The list of person program DTOs.</param>
        /// <param name="personProps">The list of person prop DTOs.</param>
        /// <returns>
        /// A whole number representing a people's access privilege to the specified property.
        /// Otherwise, 0.
        /// </returns>
        int ReturnPeoplePropAccess(int profileId, int propId, SectionDTO section, 
            List<PersonProgramDTO> personPrograms, List<PersonPropDTO> personProps);
        
        /// <summary>
        /// Returns people identifier as a whole number from the given GUID identifier.
        /// </summary>
        /// <param name="guidId">The GUID identifier.</param>
        /// <returns>A whole number representing the GUID identifier.</returns>
        int GetPeopleIdFromGUID(Guid guidId);

        /// <summary>
        /// Returns profile identifier from the given people identifier.
        /// </summary>
        /// <param name="peopleId">The people identifier.</param>
        /// <returns>A whole number representing the profile identifier.</returns>
        int GetProfileIdFromPeopleId(int peopleId);

        /// <summary>
        /// Returns a person profile as a DTO for the specified profile name.
        /// </summary>
        /// <param name="profileName">The person profile's name.</param>
        /// <returns>The person profile as a DTO. Otherwise, null.</returns>
        PersonProfileDTO GetProfileFromProfileName(string profileName);
        
        /// <summary>
        /// Returns the people matching the specified GUID identifier.
        /// </summary>
        /// <param name="guidId">The GUID identifier.</param>
        /// <returns>The matching people. Otherwise, null.</returns>
        PeopleDTO GetPeopleFromGUID(Guid guidId);

        /// <summary>
        /// Returns whether the person profile has access to the specified section.
        /// </summary>
        /// <param name="profileId">The person profile identifier.</param>
        /// <param name="sectionId">The section identifier.</param>
        /// <returns>True if have section access. Otherwise, false.</returns>
        bool HasSection(int profileId, int sectionId);
        
        /// <summary>
        /// Adds the specified people. 
        /// </summary>
        /// <param name="entity">The people to add.</param>
        PeopleDTO Add(QuareRio.Repository.Domain.People entity);
        
        /// <summary>
        /// Adds the specified person profile.
        /// </summary>
        /// <param name="entity">The person profile to add.</param>
        /// <param name="withSave">Whether to save changes to the database.</param>
        /// <returns>The person profile DTO that was added.</returns>
        PersonProfileDTO Add(PersonProfileDTO entity, bool withSave = false);

        /// <summary>
        /// Updates the specified person profile.
        /// </summary>
        /// <param name="dto">The person profile to update.</param>
        /// <param name="withSave">Whether to save changes to the database.</param>
        PersonProfileDTO Update(PersonProfileDTO dto, bool withSave = false);

        /// <summary>
        /// Adds the specified person program.
        /// </summary>
        /// <param name="entity">The person program to add.</param>
        PersonProgramDTO Add(PersonProgramDTO entity);

        /// <summary>
        /// Updates the specified person program.
        /// </summary>
        /// <param name="entity">The person program to update.</param>
        PersonProgramDTO Update(PersonProgramDTO entity);

        /// <summary>
        /// Adds the specified people application.
        /// </summary>
        /// <param name="entity">The people application to add.</param>
        /// <returns>The people application DTO that was added.</returns>
        PeopleApplicationDTO AddPeopleApplication(QuareRio.Repository.Domain.PeopleApplication entity);

        /// <summary>
        /// Updates the specified people.
        /// </summary>
        /// <param name="entity">The people to update.</param>
        void Update(PeopleDTO entity);

        /// <summary>
        /// Deletes all the specified person programs.
        /// </summary>
        /// <param name="entities">The person programs to delete.</param>
        void DeleteRange(IEnumerable<QuareRio.Repository.Domain.PersonProgram> entities);

        /// <summary>
        /// Returns a list of privilege names for the specified profile and program.
        /// </summary>
        /// <param name="profileId">The person profile identifier.</param>
        /// <param name="ZENDALIXProgramId">The program identifier.</param>
        /// <param name="skipProgramId">Whether to skip program identifier.</param>
        /// <returns>A list of all privilege names for the specified profile and program.</returns>
        List<string> GetPrivilegeNames(int profileId, int ZENDALIXProgramId, bool skipProgramId);

        /// <summary>
        /// Returns all person program privileges as a queryable DTO.
        /// </summary>
        /// <returns>All person program privileges as a queryable DTO.</returns>
        IQueryable<PersonProgramPrivilegeDTO> GetAllPersonProgramPrivilegeAsQueryable();
        

        // Data to populate People Administration View Model - Begin
        /// <summary>
        /// Gets the people administration view model.
        /// </summary>
        /// <returns>The people administration view model.</returns>
        PeopleAdminViewModel GetPeopleAdminViewModel();

        /// <summary>
        /// Gets the Edit People View Model.
        /// </summary>
        /// <param name="peopleId">The peopleId.</param>
        /// <returns>The Edit Person View Model.</returns>
        EditPeopleViewModel GetEditPeopleViewModel(int peopleId);

        /// <summary>
        /// Save People.
        /// </summary>
        /// <param name="user">The user to save.</param>
        /// <param name="loggedInPeopleId">The current logged-in user.</param>
        void SavePeople(PeopleDTO user, int loggedInPeopleId);

        /// <summary>
        /// Deactivates a person by peopleId.
        /// </summary>
        /// <param name="peopleId">The person id to deactivate.</param>
        void DeactivatePeople(int peopleId);

        /// <summary>
        /// Determines whether the people is a system admin.
        /// </summary>
        /// <param name="people">The user.</param>
        /// <returns>
        ///   <c>true</c> if the people is a system admin; otherwise, <c>false</c>.
        /// </returns>
        bool IsUserSystemAdmin(PeopleDTO people);

        /// <summary>
        /// Determines whether the people is a grantee.
        /// </summary>
        /// <param name="people">The people.</param>
        /// <returns>
        ///   <c>true</c> if the user is grantee; otherwise, <c>false</c>.
        /// </returns>
        bool IsUserGrantee(PeopleDTO people);
        // Data to populate People Administration View Model - End

        // Data to populate People Information View Model - Begin
        /// <summary>
        /// Gets the people information view model.
        /// </summary>
        /// <param name="peopleId">The people id.</param>
        /// <returns>The people info view model.</returns>
        PeopleInfoViewModel GetPeopleInfoViewModel(int peopleId);
        // Data to populate People Information View Model - End

        // Data to populate People session - Begin
        /// <summary>
        /// Gets the People Session by peopleId.
        /// </summary>
        /// <param name="peopleId">The peopleId.</param>
        /// <returns>A People Session Dto.</returns>
        PeopleSessionDTO GetPeopleSessionByPeopleId(int peopleId);

        /// <summary>
        /// Gets a people session by people session ID.
        /// </summary>
        /// <param name="peopleSessionId">The people session ID.</param>
        /// <returns>A people session.</returns>
        PeopleSessionDTO GetPeopleSession(int peopleSessionId);

        /// <summary>
        /// Returns the people identifier from the specified people's session identifier.
        /// </summary>
        /// <param name="userGuid">The people session identifier.</param>
        /// <returns>The people identifier for the people.</returns>
        int GetPeopleIdByPeopleSesssionId(Guid userGuid);

        /// <summary>
        /// Returns all people sessions as a DTO collection.
        /// </summary>
        /// <param name="orderBy">The optional sorting predicate.</param>
        /// <param name="limit">The maximum number of records.</param>
        /// <returns>A DTO collection of all people sessions.</returns>
        IEnumerable<PeopleSessionDTO> GetAllPeopleSession(Func<IQueryable<QuareRio.Repository.Domain.PeopleSession>, 
            IOrderedQueryable<QuareRio.Repository.Domain.PeopleSession>> orderBy = null, 
            int? limit = null);

        /// <summary>
        /// Gets all people session DTOs.
        /// </summary>
        /// <returns>All people session DTOs.</returns>
        IEnumerable<PeopleSessionDTO> GetAllPeopleSession();

        /// <summary>
        /// Returns all people sessions as a queryable DTO collection.
        /// </summary>
        /// <returns>A queryable DTO collection of all people sessions.</returns>
        IQueryable<PeopleSessionDTO> GetAllPeopleSessionAsQueryable();

        /// <summary>
        /// Returns all people sessions as a queryable DTO collection.
        /// The data-shaping predicate shapes the data based on the specified sorting predicate and record count.
        /// </summary>
        /// <param name="orderBy">The optional sorting predicate.</param>
        /// <param name="limit">The maximum number of records.</param>
        /// <returns>A queryable DTO collection of all people sessions.</returns>
        IQueryable<PeopleSessionDTO> GetAllPeopleSessionAsQueryable(Func<IQueryable<QuareRio.Repository.Domain.PeopleSession>, 
            IOrderedQueryable<QuareRio.Repository.Domain.PeopleSession>> orderBy = null, int? limit = null);

        /// <summary>
        /// Creates a people session for a specified person.
        /// </summary>
        /// <param name="peopleId">The person to get a session.</param>
        /// <returns>A people session.</returns>
        PeopleSessionDTO CreatePeopleSession(int peopleId);

        /// <summary>
        /// Adds the specified people session.
        /// </summary>
        /// <param name="entity">The people session to add.</param>
        /// <returns>The people session DTO that was added.</returns>
        PeopleSessionDTO Add(QuareRio.Repository.Domain.PeopleSession entity);

        /// <summary>
        /// Updates the specified people session.
        /// </summary>
        /// <param name="entity">The people session to update.</param>
        void Update(QuareRio.Repository.Domain.PeopleSession entity);
        // Data to populate People session - End

        /// <summary>
        /// Sets the specified people to the default person profile.
        /// </summary>
        /// <param name="peopleId">The people's identifier.</param>
        void SetUserToDefaultProfile(int peopleId);

        // Data to populate Change View Model - Begin
        /// <summary>
        /// Gets the change person profile view model.
        /// </summary>
        /// <param name="people">The person to switch.</param>
        /// <returns>The change person profile view model.</returns>
        ChangePersonProfileViewModel GetChangePersonProfileViewModel(PeopleDTO people);

        /// <summary>
        /// Changes a person profile.
        /// </summary>
        /// <param name="changePersonProfile">The change person profile body.</param>
        /// <param name="peopleId">The peopleId.</param>
        void ChangePersonProfile(ChangePersonProfileDTO changePersonProfile, int peopleId);
        // Data to populate Change View Model - End

        /// <summary>
        /// Gets the accessing profile's privilege via the specified URI.
        /// </summary>
        /// <param name="personProfileId">The person profile identifier.</param>
        /// <param name="peopleId">The people identifier.</param>
        /// <param name="currentUri">The current URI.</param>
        /// <param name="programId">The program identifier.</param>
        /// <returns>An string representing the profile's privilege for the specified URI. 
        /// Otherwise, empty string.</returns>
        string GetPrivilegeViaNavigationPrivilege(int personProfileId, int peopleId, Uri currentUri, int programId);

        /// <summary>
        /// Create assign partners and person programs.
        /// </summary>
        /// <param name="dto">The people DTO.</param>
        /// <param name="logginPerson">Logged in DTO.</param>
        void CreateAssignPartner(PeopleDTO dto, PeopleDTO logginPerson);

        /// <summary>
        /// Deletes assign partners and partner programs.
        /// </summary>
        /// <param name="assignPartnerId">The assign partner identifier.</param>
        /// <param name="logginPerson">Logged in DTO.</param>
        void DeleteAssignPartner(int assignPartnerId, PeopleDTO logginPerson);

        /// <summary>
        /// Syncs keystone users and returns a list of those users.
        /// </summary>
        /// <param name="login">The user login information.</param>
        /// <returns>List of users.</returns>
        List<PeopleDTO> SyncKeystoneUserAdmin(LoginDTO login);
    }
}
