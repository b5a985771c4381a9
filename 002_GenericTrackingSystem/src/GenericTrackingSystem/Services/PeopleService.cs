using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using WelvoTro.WebAPI.Client;
using WelvoTro.WebAPI.Client.Models;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// People, their profiles, privileges and sessions. The members that finish a whole action
    /// (SavePeople, DeactivatePeople, CreatePeopleSession, SetUserToDefaultProfile,
    /// ChangePersonProfile, CreateAssignPartner, DeleteAssignPartner, SyncKeystoneUserAdmin, and
    /// Add/Update of a person profile when withSave is true) commit with Save. The entity-level
    /// Add, Update, Delete and DeleteRange members only stage their changes; the caller commits
    /// them.
    /// </summary>
    /// <remarks>
    /// The privileges a person profile holds: the privileges of its active PersonProgram rows (for
    /// one program, or for every program when the program is skipped), and every privilege not
    /// given per program (ForPrograms false) whose ShortName is the profile's ShortName, so the
    /// profile "System Admin" holds the privilege "System Admin" without any program.
    /// </remarks>
    public class PeopleService : IPeopleService
    {
        /// <summary>
        /// The appSettings keys of the Keystone login service: its base address and the
        /// application code the site signs in with.
        /// </summary>
        public const string KeystoneApiUrlSetting = "KeystoneApiUrl";
        public const string KeystoneAppCodeSetting = "KeystoneAppCode";

        private bool _disposed;
        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        private readonly IAppSettings _appSettings;

        public PeopleService(IRepoUnitOfWork unitOfWork, IMapper mapper, IAppSettings appSettings)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
            _appSettings = appSettings;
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

        ~PeopleService()
        {
            Dispose(false);
        }

        #region Helpers
        private IQueryable<T> _Query<T>() where T : class
        {
            return _unitOfWork.GetRepository<T>().GetAsQueryable();
        }

        /// <summary>
        /// The person matching the filter, with the person profile, as a DTO; null when none does.
        /// </summary>
        private PeopleDTO _GetPeople(System.Linq.Expressions.Expression<Func<People, bool>> filter)
        {
            var people = _unitOfWork.GetRepository<People>().GetAsQueryable(filter, null, null, p => p.PersonProfile).FirstOrDefault();
            return people == null ? null : _mapper.Map<PeopleDTO>(people);
        }

        /// <summary>
        /// The privileges the profile holds (see the class remarks), each once, by id. With
        /// skipProgramId the PersonProgram rows of every program count, else only those of
        /// programId.
        /// </summary>
        private List<PersonProgramPrivilege> _GetPrivileges(int profileId, int programId, bool skipProgramId)
        {
            var fromPrograms = _Query<PersonProgram>()
                .Where(pp => pp.PersonProfileId == profileId && pp.Active && pp.PersonProgramPrivilegeId != null
                    && (skipProgramId || pp.ZENDALIXProgramId == programId))
                .Select(pp => pp.ProgramPrivilege)
                .ToList();

            var profileName = _Query<PersonProfile>().Where(p => p.PersonProfileId == profileId).Select(p => p.ShortName).FirstOrDefault();
            var fromProfile = profileName == null
                ? new List<PersonProgramPrivilege>()
                : _Query<PersonProgramPrivilege>().Where(p => !p.ForPrograms && p.ShortName == profileName).ToList();

            return fromPrograms.Concat(fromProfile)
                .GroupBy(p => p.PersonProgramPrivilegeId)
                .Select(g => g.First())
                .OrderBy(p => p.PersonProgramPrivilegeId)
                .ToList();
        }

        /// <summary>
        /// Whether the person's profile holds the privilege in any program or by its name.
        /// </summary>
        private bool _HoldsPrivilege(PeopleDTO people, Constants.PrivilegeEnum privilege)
        {
            if (people == null) return false;
            return _GetPrivileges(people.PersonProfileId, 0, true).Any(p => p.PersonProgramPrivilegeId == (int)privilege);
        }

        /// <summary>
        /// Copies the scalar fields of a person program; the navigation DTOs are left out so that
        /// saving the entity adds no program, profile or privilege rows.
        /// </summary>
        private static void _CopyPersonProgram(PersonProgramDTO dto, PersonProgram entity)
        {
            entity.PersonProfileId = dto.PersonProfileId;
            entity.ZENDALIXProgramId = dto.ZENDALIXProgramId;
            entity.ProgramPageId = dto.ProgramPageId;
            entity.PersonProgramAccessId = dto.PersonProgramAccessId;
            entity.PersonProgramPrivilegeId = dto.PersonProgramPrivilegeId;
            entity.Active = dto.Active;
            entity.CreatedById = dto.CreatedById;
            entity.CreatedDateTime = dto.CreatedDateTime;
            entity.LastUpdatedById = dto.LastUpdatedById;
            entity.LastUpdatedDateTime = dto.LastUpdatedDateTime;
        }

        /// <summary>
        /// Copies the person's own fields (not the audit fields, the profile list or the partners).
        /// </summary>
        private static void _CopyPeople(PeopleDTO dto, People entity)
        {
            entity.Username = dto.Username;
            entity.Email = dto.Email;
            entity.FirstName = dto.FirstName;
            entity.LastName = dto.LastName;
            entity.Phone = dto.Phone;
            entity.ImagePath = dto.ImagePath;
            entity.PersonProfileId = dto.PersonProfileId;
            entity.EndDate = dto.EndDate;
        }
        #endregion

        #region People
        /// <summary>
        /// The person with the person profile.
        /// </summary>
        public PeopleDTO GetPeopleById(int peopleId)
        {
            return _GetPeople(p => p.PeopleId == peopleId);
        }

        /// <summary>
        /// The person with the person profile; the Email column compares without case.
        /// </summary>
        public PeopleDTO GetPeopleByEmail(string email)
        {
            return _GetPeople(p => p.Email == email);
        }

        /// <summary>
        /// The person with the person profile; the Username column compares without case.
        /// </summary>
        public PeopleDTO GetPeopleByUsername(string username)
        {
            return _GetPeople(p => p.Username == username);
        }

        /// <summary>
        /// Every person with the person profile, by last name and first name.
        /// </summary>
        public List<PeopleDTO> GetPeopleList()
        {
            return GetAll().ToList();
        }

        /// <summary>
        /// Every person with the person profile; orderBy and limit are applied in the database.
        /// </summary>
        public IEnumerable<PeopleDTO> GetAll(Func<IQueryable<People>, IOrderedQueryable<People>> orderBy = null, int? limit = null)
        {
            var result = _unitOfWork.GetRepository<People>().Get(null, orderBy, limit, false, p => p.PersonProfile);
            return _mapper.Map<List<PeopleDTO>>(result);
        }

        /// <summary>
        /// Every person with the person profile, by last name and first name.
        /// </summary>
        public IEnumerable<PeopleDTO> GetAll()
        {
            return GetAll(q => q.OrderBy(p => p.LastName).ThenBy(p => p.FirstName));
        }

        /// <summary>
        /// Every person by last name and first name. The query runs here, so anything the caller
        /// adds to the queryable runs in memory.
        /// </summary>
        public IQueryable<PeopleDTO> GetAllAsQueryable()
        {
            return GetAllAsQueryable(q => q.OrderBy(p => p.LastName).ThenBy(p => p.FirstName));
        }

        /// <summary>
        /// Every person with the person profile; orderBy and limit are applied in the database,
        /// anything the caller adds runs in memory.
        /// </summary>
        public IQueryable<PeopleDTO> GetAllAsQueryable(Func<IQueryable<People>, IOrderedQueryable<People>> orderBy = null, int? limit = null)
        {
            var result = _unitOfWork.GetRepository<People>().GetAsQueryable(null, orderBy, limit, p => p.PersonProfile).ToList();
            return _mapper.Map<List<PeopleDTO>>(result).AsQueryable();
        }

        /// <summary>
        /// The people matching the filter, read without tracking, with only the given includes.
        /// </summary>
        public IQueryable<PeopleDTO> GetAllAsQueryableNoTracking(
            System.Linq.Expressions.Expression<Func<People, bool>> filter = null,
            Func<IQueryable<People>, IOrderedQueryable<People>> orderBy = null,
            params System.Linq.Expressions.Expression<Func<People, object>>[] includeProperties)
        {
            var result = _unitOfWork.GetRepository<People>().GetAsNoTracking(filter, orderBy, null, false, includeProperties).ToList();
            return _mapper.Map<List<PeopleDTO>>(result).AsQueryable();
        }

        /// <summary>
        /// Stages the person; the returned DTO has its id once the caller saves.
        /// </summary>
        public PeopleDTO Add(People entity)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));
            var inserted = _unitOfWork.GetRepository<People>().Insert(entity);
            return _mapper.Map<PeopleDTO>(inserted);
        }

        /// <summary>
        /// Stages the person's own fields and last-update fields from the DTO; the creation fields,
        /// the profile list and the partners are left as stored.
        /// </summary>
        public void Update(PeopleDTO entity)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));
            var repository = _unitOfWork.GetRepository<People>();
            var people = repository.GetById(entity.PeopleId);
            if (people == null) throw new ArgumentException("Invalid id");
            _CopyPeople(entity, people);
            people.LastUpdatedById = entity.LastUpdatedById;
            people.LastUpdatedDateTime = DateTime.Now;
            repository.Update(people);
        }

        /// <summary>
        /// The person's profile id, or 0 for an unknown person.
        /// </summary>
        public int GetProfileIdFromPeopleId(int peopleId)
        {
            return _Query<People>().Where(p => p.PeopleId == peopleId).Select(p => p.PersonProfileId).FirstOrDefault();
        }
        #endregion

        #region Person profiles, programs and privileges
        /// <summary>
        /// Every person profile, by short name.
        /// </summary>
        public IEnumerable<PersonProfileDTO> GetAllProfiles()
        {
            var result = _unitOfWork.GetRepository<PersonProfile>().Get(null, q => q.OrderBy(p => p.ShortName));
            return _mapper.Map<List<PersonProfileDTO>>(result);
        }

        /// <summary>
        /// Every person profile, by short name; anything the caller adds runs in memory.
        /// </summary>
        public IQueryable<PersonProfileDTO> GetAllProfilesAsQueryable()
        {
            return GetAllProfiles().ToList().AsQueryable();
        }

        /// <summary>
        /// The person profile whose short name is profileName (compared without case), or null.
        /// </summary>
        public PersonProfileDTO GetProfileFromProfileName(string profileName)
        {
            var profile = _Query<PersonProfile>().FirstOrDefault(p => p.ShortName == profileName);
            return profile == null ? null : _mapper.Map<PersonProfileDTO>(profile);
        }

        /// <summary>
        /// Stages the removal of the person profile with the DTO's id.
        /// </summary>
        public void Delete(PersonProfileDTO personProfile)
        {
            if (personProfile == null) throw new ArgumentNullException(nameof(personProfile));
            _unitOfWork.GetRepository<PersonProfile>().Delete(personProfile.PersonProfileId);
        }

        /// <summary>
        /// Adds the person profile with the DTO's short name and description; both dates are set
        /// to now, the audit ids come from the DTO.
        /// </summary>
        public PersonProfileDTO Add(PersonProfileDTO entity, bool withSave = false)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));
            var profile = new PersonProfile
            {
                ShortName = entity.ShortName,
                Description = entity.Description,
                CreatedById = entity.CreatedById,
                CreatedDateTime = DateTime.Now,
                LastUpdatedById = entity.LastUpdatedById,
                LastUpdatedDateTime = DateTime.Now
            };
            _unitOfWork.GetRepository<PersonProfile>().Insert(profile);
            if (withSave) _unitOfWork.Save();
            return _mapper.Map<PersonProfileDTO>(profile);
        }

        /// <summary>
        /// Updates the short name and description of the stored profile; the last-update id comes
        /// from the DTO, its date is now.
        /// </summary>
        public PersonProfileDTO Update(PersonProfileDTO dto, bool withSave = false)
        {
            if (dto == null) throw new ArgumentNullException(nameof(dto));
            var repository = _unitOfWork.GetRepository<PersonProfile>();
            var profile = repository.GetById(dto.PersonProfileId);
            if (profile == null) throw new ArgumentException("Invalid id");
            profile.ShortName = dto.ShortName;
            profile.Description = dto.Description;
            profile.LastUpdatedById = dto.LastUpdatedById;
            profile.LastUpdatedDateTime = DateTime.Now;
            repository.Update(profile);
            if (withSave) _unitOfWork.Save();
            return _mapper.Map<PersonProfileDTO>(profile);
        }

        /// <summary>
        /// The person programs with their privilege and access, all or only the active ones. The
        /// query runs here; anything the caller adds runs in memory.
        /// </summary>
        public IQueryable<PersonProgramDTO> GetAllPersonProgramsAsQueryable(bool activeOnly)
        {
            var result = _unitOfWork.GetRepository<PersonProgram>()
                .GetAsQueryable(pp => !activeOnly || pp.Active, q => q.OrderBy(pp => pp.PersonProgramId), null,
                    pp => pp.ProgramPrivilege, pp => pp.PersonProgramAccess)
                .ToList();
            return _mapper.Map<List<PersonProgramDTO>>(result).AsQueryable();
        }

        /// <summary>
        /// Stages the person program from the DTO's own fields (the navigation DTOs are ignored).
        /// </summary>
        public PersonProgramDTO Add(PersonProgramDTO entity)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));
            var personProgram = new PersonProgram();
            _CopyPersonProgram(entity, personProgram);
            _unitOfWork.GetRepository<PersonProgram>().Insert(personProgram);
            return _mapper.Map<PersonProgramDTO>(personProgram);
        }

        /// <summary>
        /// Stages the DTO's own fields onto the stored person program.
        /// </summary>
        public PersonProgramDTO Update(PersonProgramDTO entity)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));
            var repository = _unitOfWork.GetRepository<PersonProgram>();
            var personProgram = repository.GetById(entity.PersonProgramId);
            if (personProgram == null) throw new ArgumentException("Invalid id");
            _CopyPersonProgram(entity, personProgram);
            repository.Update(personProgram);
            return _mapper.Map<PersonProgramDTO>(personProgram);
        }

        /// <summary>
        /// Stages the removal of every given person program. Each is removed by its id, so a copy
        /// read through another context removes the row as well.
        /// </summary>
        public void DeleteRange(IEnumerable<PersonProgram> entities)
        {
            if (entities == null) throw new ArgumentNullException(nameof(entities));
            var repository = _unitOfWork.GetRepository<PersonProgram>();
            foreach (var id in entities.Select(e => e.PersonProgramId).ToList())
            {
                repository.Delete(id);
            }
        }

        /// <summary>
        /// The names of the privileges the profile holds (see the class remarks): with
        /// skipProgramId those of every program, else those of the given program, plus the
        /// privileges its name gives.
        /// </summary>
        public List<string> GetPrivilegeNames(int profileId, int ZENDALIXProgramId, bool skipProgramId)
        {
            return _GetPrivileges(profileId, ZENDALIXProgramId, skipProgramId).Select(p => p.ShortName).ToList();
        }

        /// <summary>
        /// Every privilege, by id; anything the caller adds runs in memory.
        /// </summary>
        public IQueryable<PersonProgramPrivilegeDTO> GetAllPersonProgramPrivilegeAsQueryable()
        {
            var result = _unitOfWork.GetRepository<PersonProgramPrivilege>().Get(null, q => q.OrderBy(p => p.PersonProgramPrivilegeId));
            return _mapper.Map<List<PersonProgramPrivilegeDTO>>(result).AsQueryable();
        }

        /// <summary>
        /// Whether the person's profile holds "System Admin" (PrivilegeEnum.SystemAdmin) in any
        /// program or by its name; false for no person.
        /// </summary>
        public bool IsUserSystemAdmin(PeopleDTO people)
        {
            return _HoldsPrivilege(people, Constants.PrivilegeEnum.SystemAdmin);
        }

        /// <summary>
        /// Whether the person's profile holds "Grantee" (PrivilegeEnum.Grantee) in any program or
        /// by its name; false for no person.
        /// </summary>
        public bool IsUserGrantee(PeopleDTO people)
        {
            return _HoldsPrivilege(people, Constants.PrivilegeEnum.Grantee);
        }

        /// <summary>
        /// When the URI's path is the Path of a Navigation (slashes at either end and case aside)
        /// and a NavigationPrivileges row grants that navigation to the profile or to the person,
        /// the name of the first privilege (by id) the profile holds for the program; a program id
        /// below 1 takes every program. Otherwise, and for no URI, "".
        /// </summary>
        public string GetPrivilegeViaNavigationPrivilege(int personProfileId, int peopleId, Uri currentUri, int programId)
        {
            if (currentUri == null) return "";
            var path = currentUri.AbsolutePath.Trim('/');

            // Navigation is a short menu table, so its paths are compared in memory.
            var navigationIds = _Query<Navigation>().Where(n => n.Path != null)
                .Select(n => new { n.NavigationId, n.Path }).ToList()
                .Where(n => string.Equals(n.Path.Trim('/'), path, StringComparison.OrdinalIgnoreCase))
                .Select(n => n.NavigationId).ToList();
            if (navigationIds.Count == 0) return "";

            var granted = _Query<NavigationPrivileges>().Any(np => navigationIds.Contains(np.NavigationId)
                && (np.PersonProfileId == personProfileId || np.PeopleId == peopleId));
            if (!granted) return "";

            return _GetPrivileges(personProfileId, programId, programId < 1).Select(p => p.ShortName).FirstOrDefault() ?? "";
        }

        /// <summary>
        /// The privilege id the profile has on the prop in the section (see the other overload),
        /// read from the database; 0 for an unknown section.
        /// </summary>
        public int ReturnPeoplePropAccess(int profileId, int propId, int sectionId)
        {
            var section = _unitOfWork.GetRepository<Section>().GetById(sectionId);
            if (section == null) return 0;
            var personPrograms = _Query<PersonProgram>().Where(pp => pp.PersonProfileId == profileId && pp.ZENDALIXProgramId == section.ZENDALIXProgramId).ToList();
            var personProps = _Query<PersonProp>().Where(pp => pp.PersonProfileId == profileId && pp.PropId == propId && pp.SectionId == sectionId).ToList();
            return ReturnPeoplePropAccess(profileId, propId, _mapper.Map<SectionDTO>(section),
                _mapper.Map<List<PersonProgramDTO>>(personPrograms), _mapper.Map<List<PersonPropDTO>>(personProps));
        }

        /// <summary>
        /// The privilege id of the profile's PersonProp row for the prop in the section; without
        /// one, the privilege id of the profile's active person program for the section's program;
        /// otherwise 0.
        /// </summary>
        public int ReturnPeoplePropAccess(int profileId, int propId, SectionDTO section, List<PersonProgramDTO> personPrograms, List<PersonPropDTO> personProps)
        {
            if (section == null) return 0;
            var personProp = personProps?.FirstOrDefault(pp => pp.PersonProfileId == profileId && pp.PropId == propId && pp.SectionId == section.SectionId);
            if (personProp != null) return personProp.PersonProgramPrivilegeId;
            var personProgram = personPrograms?.FirstOrDefault(pp => pp.PersonProfileId == profileId && pp.ZENDALIXProgramId == section.ZENDALIXProgramId && pp.Active);
            return personProgram?.PersonProgramPrivilegeId ?? 0;
        }

        /// <summary>
        /// Whether a PersonSection row gives the profile the section.
        /// </summary>
        public bool HasSection(int profileId, int sectionId)
        {
            return _Query<PersonSection>().Any(ps => ps.PersonProfileId == profileId && ps.SectionId == sectionId);
        }
        #endregion

        #region Administration
        /// <summary>
        /// Every person and every person profile. The ESA partner and program lists stay empty
        /// (they come from the ESA service, not from this database) and CurrentUser is for the
        /// caller to set.
        /// </summary>
        public PeopleAdminViewModel GetPeopleAdminViewModel()
        {
            return new PeopleAdminViewModel
            {
                People = GetPeopleList(),
                PersonProfiles = GetAllProfiles().ToList()
            };
        }

        /// <summary>
        /// The person with the person profile, the active partners and the profiles the person
        /// holds; User is null for an unknown id.
        /// </summary>
        public EditPeopleViewModel GetEditPeopleViewModel(int peopleId)
        {
            var people = _unitOfWork.GetRepository<People>()
                .GetAsQueryable(p => p.PeopleId == peopleId, null, null, p => p.PersonProfile, p => p.AssignPartners)
                .FirstOrDefault();
            if (people == null) return new EditPeopleViewModel();

            var user = _mapper.Map<PeopleDTO>(people);
            user.AssignPartners = user.AssignPartners.Where(ap => ap.Active).ToList();
            user.PeoplePersonProfiles = _mapper.Map<List<PeoplePersonProfileDTO>>(
                _Query<PeoplePersonProfile>().Where(ppp => ppp.PeopleId == peopleId).ToList());
            return new EditPeopleViewModel { User = user };
        }

        /// <summary>
        /// Adds the person (PeopleId 0) or updates the stored one with the DTO's own fields, sets
        /// the audit fields to the signed-in person and now, and saves. When PeoplePersonProfiles
        /// is given, the profiles the person holds become exactly that list.
        /// </summary>
        public void SavePeople(PeopleDTO user, int loggedInPeopleId)
        {
            if (user == null) throw new ArgumentNullException(nameof(user));
            var repository = _unitOfWork.GetRepository<People>();
            var now = DateTime.Now;
            People people;
            if (user.PeopleId == 0)
            {
                people = new People { CreatedById = loggedInPeopleId, CreatedDateTime = now };
                repository.Insert(people);
            }
            else
            {
                people = repository.GetById(user.PeopleId);
                if (people == null) throw new ArgumentException("Invalid id");
            }
            _CopyPeople(user, people);
            people.LastUpdatedById = loggedInPeopleId;
            people.LastUpdatedDateTime = now;
            _unitOfWork.Save();

            if (user.PeoplePersonProfiles != null)
            {
                var profiles = _unitOfWork.GetRepository<PeoplePersonProfile>();
                foreach (var held in _Query<PeoplePersonProfile>().Where(ppp => ppp.PeopleId == people.PeopleId).ToList())
                {
                    profiles.Delete(held);
                }
                foreach (var held in user.PeoplePersonProfiles)
                {
                    profiles.Insert(new PeoplePersonProfile { PeopleId = people.PeopleId, PersonProfileId = held.PersonProfileId, IsDefault = held.IsDefault });
                }
                _unitOfWork.Save();
            }
        }

        /// <summary>
        /// Ends the person's access now (EndDate) and saves.
        /// </summary>
        public void DeactivatePeople(int peopleId)
        {
            var repository = _unitOfWork.GetRepository<People>();
            var people = repository.GetById(peopleId);
            if (people == null) throw new ArgumentException("Invalid id");
            people.EndDate = DateTime.Now;
            people.LastUpdatedDateTime = people.EndDate.Value;
            _unitOfWork.Save();
        }

        /// <summary>
        /// Adds each partner of the DTO that has no id yet to the person, active, created now by
        /// the signed-in person, and saves.
        /// </summary>
        public void CreateAssignPartner(PeopleDTO dto, PeopleDTO logginPerson)
        {
            if (dto == null) throw new ArgumentNullException(nameof(dto));
            var repository = _unitOfWork.GetRepository<AssignPartner>();
            foreach (var partner in dto.AssignPartners.Where(ap => ap.AssignPartnerId == 0))
            {
                repository.Insert(new AssignPartner
                {
                    EntityName = partner.EntityName,
                    FEIN = partner.FEIN,
                    SAPVendorNumber = partner.SAPVendorNumber,
                    PeopleId = dto.PeopleId,
                    EsaProgramId = partner.EsaProgramId,
                    EsaProgramName = partner.EsaProgramName,
                    EsaContractNumber = partner.EsaContractNumber,
                    Created = DateTime.Now,
                    CreatedBy = logginPerson.PeopleId,
                    Active = true
                });
            }
            _unitOfWork.Save();
        }

        /// <summary>
        /// Soft-deletes the partner assignment (Active false, DeletedBy the signed-in person,
        /// DeletedDate now) and saves.
        /// </summary>
        public void DeleteAssignPartner(int assignPartnerId, PeopleDTO logginPerson)
        {
            var partner = _unitOfWork.GetRepository<AssignPartner>().GetById(assignPartnerId);
            if (partner == null) throw new ArgumentException("Invalid id");
            partner.Active = false;
            partner.DeletedBy = logginPerson.PeopleId;
            partner.DeletedDate = DateTime.Now;
            _unitOfWork.Save();
        }
        #endregion

        #region People information and profile changes
        /// <summary>
        /// The header summary of the person; null for an unknown id. HasAdminAccess: a system
        /// admin, or a NavigationPrivileges row names the person or the person's profile.
        /// HasMultipleProfiles: the person holds more than one profile.
        /// </summary>
        public PeopleInfoViewModel GetPeopleInfoViewModel(int peopleId)
        {
            var people = GetPeopleById(peopleId);
            if (people == null) return null;
            var isSystemAdmin = IsUserSystemAdmin(people);
            return new PeopleInfoViewModel
            {
                Email = people.Email,
                FullName = people.FirstName + " " + people.LastName,
                IsSystemAdmin = isSystemAdmin,
                PersonProfileName = people.PersonProfile?.ShortName,
                HasMultipleProfiles = _Query<PeoplePersonProfile>().Count(ppp => ppp.PeopleId == peopleId) > 1,
                HasAdminAccess = isSystemAdmin || _Query<NavigationPrivileges>()
                    .Any(np => np.PeopleId == peopleId || np.PersonProfileId == people.PersonProfileId)
            };
        }

        /// <summary>
        /// Gives the person the profile marked IsDefault among the profiles the person holds, and
        /// saves; a person without such a mark is left as is.
        /// </summary>
        public void SetUserToDefaultProfile(int peopleId)
        {
            var defaultProfile = _Query<PeoplePersonProfile>().FirstOrDefault(ppp => ppp.PeopleId == peopleId && ppp.IsDefault);
            if (defaultProfile == null) return;
            var people = _unitOfWork.GetRepository<People>().GetById(peopleId);
            if (people == null) throw new ArgumentException("Invalid id");
            people.PersonProfileId = defaultProfile.PersonProfileId;
            people.LastUpdatedDateTime = DateTime.Now;
            _unitOfWork.Save();
        }

        /// <summary>
        /// The profiles the person holds (their PeoplePersonProfiles rows and the current profile),
        /// by short name, with the default (the IsDefault row, else the current profile) and the
        /// current profile.
        /// </summary>
        public ChangePersonProfileViewModel GetChangePersonProfileViewModel(PeopleDTO people)
        {
            if (people == null) throw new ArgumentNullException(nameof(people));
            var held = _Query<PeoplePersonProfile>().Where(ppp => ppp.PeopleId == people.PeopleId).ToList();
            var profileIds = held.Select(ppp => ppp.PersonProfileId).Concat(new[] { people.PersonProfileId }).Distinct().ToList();
            var profiles = _unitOfWork.GetRepository<PersonProfile>().Get(p => profileIds.Contains(p.PersonProfileId), q => q.OrderBy(p => p.ShortName));
            return new ChangePersonProfileViewModel
            {
                Profiles = _mapper.Map<List<PersonProfileDTO>>(profiles),
                DefaultProfileId = held.FirstOrDefault(ppp => ppp.IsDefault)?.PersonProfileId ?? people.PersonProfileId,
                CurrentProfileId = people.PersonProfileId
            };
        }

        /// <summary>
        /// Switches the person to a profile the person holds (a PeoplePersonProfiles row, or the
        /// current profile) and saves; with IsDefault that profile's row, added if missing, becomes
        /// the only default. Any other profile is refused with an ArgumentException.
        /// </summary>
        public void ChangePersonProfile(ChangePersonProfileDTO changePersonProfile, int peopleId)
        {
            if (changePersonProfile == null) throw new ArgumentNullException(nameof(changePersonProfile));
            var people = _unitOfWork.GetRepository<People>().GetById(peopleId);
            if (people == null) throw new ArgumentException("Invalid id");
            var profileId = changePersonProfile.PersonProfileId;
            var heldProfiles = _unitOfWork.GetRepository<PeoplePersonProfile>();
            var held = _Query<PeoplePersonProfile>().Where(ppp => ppp.PeopleId == peopleId).ToList();
            if (profileId != people.PersonProfileId && !held.Any(ppp => ppp.PersonProfileId == profileId))
                throw new ArgumentException("The person does not hold this profile");

            people.PersonProfileId = profileId;
            people.LastUpdatedById = peopleId;
            people.LastUpdatedDateTime = DateTime.Now;
            if (changePersonProfile.IsDefault)
            {
                foreach (var row in held)
                {
                    row.IsDefault = row.PersonProfileId == profileId;
                }
                if (!held.Any(ppp => ppp.PersonProfileId == profileId))
                {
                    heldProfiles.Insert(new PeoplePersonProfile { PeopleId = peopleId, PersonProfileId = profileId, IsDefault = true });
                }
            }
            _unitOfWork.Save();
        }
        #endregion

        #region Sessions
        /// <summary>
        /// The person's latest session, or null.
        /// </summary>
        public PeopleSessionDTO GetPeopleSessionByPeopleId(int peopleId)
        {
            var session = _Query<PeopleSession>().Where(s => s.PeopleId == peopleId)
                .OrderByDescending(s => s.LogInDate).ThenByDescending(s => s.PeopleSessionId).FirstOrDefault();
            return session == null ? null : _mapper.Map<PeopleSessionDTO>(session);
        }

        /// <summary>
        /// The session with the id, or null.
        /// </summary>
        public PeopleSessionDTO GetPeopleSession(int peopleSessionId)
        {
            var session = _unitOfWork.GetRepository<PeopleSession>().GetById(peopleSessionId);
            return session == null ? null : _mapper.Map<PeopleSessionDTO>(session);
        }

        /// <summary>
        /// The person of the session whose SessionId (the "user" cookie) is the GUID, with the
        /// person profile; null for an unknown GUID.
        /// </summary>
        public PeopleDTO GetPeopleFromGUID(Guid guidId)
        {
            var peopleId = GetPeopleIdFromGUID(guidId);
            return peopleId == 0 ? null : GetPeopleById(peopleId);
        }

        /// <summary>
        /// The people id of the session whose SessionId is the GUID; 0 for an unknown GUID.
        /// </summary>
        public int GetPeopleIdFromGUID(Guid guidId)
        {
            return _Query<PeopleSession>().Where(s => s.SessionId == guidId).Select(s => s.PeopleId).FirstOrDefault();
        }

        /// <summary>
        /// The people id of the session whose SessionId is the GUID; 0 for an unknown GUID.
        /// </summary>
        public int GetPeopleIdByPeopleSesssionId(Guid userGuid)
        {
            return GetPeopleIdFromGUID(userGuid);
        }

        /// <summary>
        /// Every session; orderBy and limit are applied in the database.
        /// </summary>
        public IEnumerable<PeopleSessionDTO> GetAllPeopleSession(Func<IQueryable<PeopleSession>, IOrderedQueryable<PeopleSession>> orderBy = null, int? limit = null)
        {
            var result = _unitOfWork.GetRepository<PeopleSession>().Get(null, orderBy, limit);
            return _mapper.Map<List<PeopleSessionDTO>>(result);
        }

        /// <summary>
        /// Every session, by id.
        /// </summary>
        public IEnumerable<PeopleSessionDTO> GetAllPeopleSession()
        {
            return GetAllPeopleSession(q => q.OrderBy(s => s.PeopleSessionId));
        }

        /// <summary>
        /// Every session, by id; anything the caller adds runs in memory.
        /// </summary>
        public IQueryable<PeopleSessionDTO> GetAllPeopleSessionAsQueryable()
        {
            return GetAllPeopleSessionAsQueryable(q => q.OrderBy(s => s.PeopleSessionId));
        }

        /// <summary>
        /// Every session; orderBy and limit are applied in the database, anything the caller adds
        /// runs in memory.
        /// </summary>
        public IQueryable<PeopleSessionDTO> GetAllPeopleSessionAsQueryable(Func<IQueryable<PeopleSession>, IOrderedQueryable<PeopleSession>> orderBy = null, int? limit = null)
        {
            return GetAllPeopleSession(orderBy, limit).ToList().AsQueryable();
        }

        /// <summary>
        /// Opens a session of the person: a new SessionId GUID (the "user" cookie's value), signed
        /// in now, created by the person; saved.
        /// </summary>
        public PeopleSessionDTO CreatePeopleSession(int peopleId)
        {
            var now = DateTime.Now;
            var session = new PeopleSession
            {
                PeopleId = peopleId,
                SessionId = Guid.NewGuid(),
                LogInDate = now,
                CreatedById = peopleId,
                CreatedDateTime = now,
                LastUpdatedById = peopleId,
                LastUpdatedDateTime = now
            };
            _unitOfWork.GetRepository<PeopleSession>().Insert(session);
            _unitOfWork.Save();
            return _mapper.Map<PeopleSessionDTO>(session);
        }

        /// <summary>
        /// Stages the session.
        /// </summary>
        public PeopleSessionDTO Add(PeopleSession entity)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));
            var inserted = _unitOfWork.GetRepository<PeopleSession>().Insert(entity);
            return _mapper.Map<PeopleSessionDTO>(inserted);
        }

        /// <summary>
        /// Stages every field of the session as changed.
        /// </summary>
        public void Update(PeopleSession entity)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));
            _unitOfWork.GetRepository<PeopleSession>().Update(entity);
        }

        /// <summary>
        /// Stages the people application.
        /// </summary>
        public PeopleApplicationDTO AddPeopleApplication(PeopleApplication entity)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));
            var inserted = _unitOfWork.GetRepository<PeopleApplication>().Insert(entity);
            return _mapper.Map<PeopleApplicationDTO>(inserted);
        }
        #endregion

        #region Keystone
        /// <summary>
        /// Signs in to the Keystone service (appSettings KeystoneApiUrl and KeystoneAppCode) with
        /// the login's user name and password. A refused sign-in gives an empty list. An accepted
        /// one adds or updates the person with that user name: first name, last name and e-mail
        /// from the Keystone profile, the person profile whose short name is one of the user's
        /// Keystone roles, else the profile Global; an existing EndDate is kept. Saves and gives a
        /// list of that one person.
        /// </summary>
        public List<PeopleDTO> SyncKeystoneUserAdmin(LoginDTO login)
        {
            if (login == null) throw new ArgumentNullException(nameof(login));
            UserSessionProfileInfo session;
            using (var client = new WelvoTroWebAPIClient { BaseUri = new Uri(_appSettings[KeystoneApiUrlSetting]) })
            {
                session = client.Keystonelogin.Login(new LoginUser
                {
                    UserName = login.Username,
                    Password = login.Password,
                    AppCode = new Guid(_appSettings[KeystoneAppCodeSetting])
                });
            }
            if (!session.Success) return new List<PeopleDTO>();

            var profile = session.UserProfile;
            var userName = profile.UserName ?? login.Username;
            var roles = (profile.Roles ?? new List<string>()).ToList();
            var personProfileId = _Query<PersonProfile>().Where(p => roles.Contains(p.ShortName))
                .OrderBy(p => p.PersonProfileId).Select(p => (int?)p.PersonProfileId).FirstOrDefault()
                ?? (int)Constants.PersonProfileEnum.Global;

            var repository = _unitOfWork.GetRepository<People>();
            var now = DateTime.Now;
            var people = _Query<People>().FirstOrDefault(p => p.Username == userName);
            if (people == null)
            {
                people = new People { Username = userName, CreatedById = 0, CreatedDateTime = now };
                repository.Insert(people);
            }
            people.FirstName = profile.FirstName;
            people.LastName = profile.LastName;
            people.Email = profile.Email;
            people.PersonProfileId = personProfileId;
            people.LastUpdatedById = 0;
            people.LastUpdatedDateTime = now;
            _unitOfWork.Save();

            return new List<PeopleDTO> { GetPeopleById(people.PeopleId) };
        }
        #endregion
    }
}
