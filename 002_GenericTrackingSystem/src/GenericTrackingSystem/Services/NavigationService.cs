using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// The navigation (menu) entries: a tree by ParentNavigationId, each with the programs placed on
    /// it and the privileges that grant it to person profiles or people. Save and delete commit.
    /// </summary>
    public class NavigationService : INavigationService
    {
        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        private readonly IPeopleService _peopleService;

        public NavigationService(IRepoUnitOfWork unitOfWork, IMapper mapper, IPeopleService peopleService)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
            _peopleService = peopleService;
        }

        private IQueryable<T> _Query<T>() where T : class
        {
            return _unitOfWork.GetRepository<T>().GetAsQueryable();
        }

        /// <summary>
        /// Every navigation by display order with its privileges, icon and programs; as all are
        /// loaded together, each also holds its children.
        /// </summary>
        private List<Navigation> _GetNavigations()
        {
            return _Query<Navigation>().Include(n => n.NavigationPrivileges).Include(n => n.IconClass).Include(n => n.Programs)
                .OrderBy(n => n.DisplayOrder).ToList();
        }

        /// <summary>
        /// The navigations as DTOs, each with the name of its parent.
        /// </summary>
        private List<NavigationDTO> _Map(List<Navigation> navigations, List<Navigation> all)
        {
            var dtos = _mapper.Map<List<NavigationDTO>>(navigations);
            foreach (var dto in dtos)
                dto.ParentName = all.FirstOrDefault(n => n.NavigationId == dto.ParentNavigationId)?.Name;
            return dtos;
        }

        /// <summary>
        /// Every navigation by display order, without its programs, privileges or children; the
        /// query runs in the database, with anything the caller adds.
        /// </summary>
        public IQueryable<NavigationDTO> GetNavigationAsQueriable()
        {
            return _Query<Navigation>().OrderBy(n => n.DisplayOrder).Select(n => new NavigationDTO
            {
                NavigationId = n.NavigationId,
                Name = n.Name,
                ShortName = n.ShortName,
                Description = n.Description,
                IsActive = n.IsActive,
                DisplayOrder = n.DisplayOrder,
                ParentNavigationId = n.ParentNavigationId,
                IconCLassId = n.IconCLassId,
                Path = n.Path
            });
        }

        /// <summary>
        /// The active child entries of the navigation whose Path is the given path (slashes at
        /// either end and case aside), by display order, that the person may see: a system
        /// administrator every one, anyone else those no privilege restricts and those granted to
        /// them or their profile. An unknown person sees none.
        /// </summary>
        public List<NavigationDTO> GetAdminNavigation(int peopleId, string path)
        {
            var people = _peopleService.GetPeopleById(peopleId);
            if (people == null) return new List<NavigationDTO>();
            var all = _GetNavigations();
            var trimmed = (path ?? "").Trim('/');
            var parentIds = all.Where(n => n.Path != null && string.Equals(n.Path.Trim('/'), trimmed, StringComparison.OrdinalIgnoreCase))
                .Select(n => (int?)n.NavigationId).ToList();
            bool isAdmin = _peopleService.IsUserSystemAdmin(people);
            return _Map(all.Where(n => n.IsActive && parentIds.Contains(n.ParentNavigationId)
                && (isAdmin || !n.NavigationPrivileges.Any() || n.NavigationPrivileges.Any(p => p.PeopleId == people.PeopleId || p.PersonProfileId == people.PersonProfileId))).ToList(), all);
        }

        /// <summary>
        /// Every navigation (each with its parent's name, children, programs and privileges), every
        /// privilege, the active icons, every person profile and the people whose end date has not
        /// passed.
        /// </summary>
        public NavigationAdminViewModel GetNavigationAdminViewModel(PeopleDTO people)
        {
            var all = _GetNavigations();
            var navigations = _Map(all, all);
            return new NavigationAdminViewModel
            {
                Icons = _mapper.Map<List<IconClassDTO>>(_Query<IconClass>().Where(i => i.Active).OrderBy(i => i.ShortName).ToList()),
                Navigations = navigations,
                NavigationPrivileges = navigations.SelectMany(n => n.NavigationPrivileges).ToList(),
                PersonProfiles = _peopleService.GetAllProfiles().ToList(),
                People = _peopleService.GetAllAsQueryable().Where(p => p.EndDate == null || p.EndDate > DateTime.Now).ToList()
            };
        }

        /// <summary>
        /// The navigation with its parent's name, children, programs and privileges; null for an
        /// unknown id.
        /// </summary>
        public NavigationDTO GetNavigationById(int id)
        {
            var all = _GetNavigations();
            return _Map(all.Where(n => n.NavigationId == id).ToList(), all).FirstOrDefault();
        }

        /// <summary>
        /// Adds the navigation when NavigationId is 0, otherwise updates the stored one, and makes
        /// its privileges those of the DTO (matched by profile and person). An unknown id, or a
        /// parent that is the navigation itself or one of its descendants, is refused with an
        /// ArgumentException. Navigation has no audit columns, so peopleId is not stored.
        /// </summary>
        public void SaveNavigation(NavigationDTO navDto, int peopleId)
        {
            if (navDto == null) throw new ArgumentNullException(nameof(navDto));
            var repository = _unitOfWork.GetRepository<Navigation>();
            var entity = navDto.NavigationId == 0 ? new Navigation() : repository.GetById(navDto.NavigationId)
                ?? throw new ArgumentException($"Navigation {navDto.NavigationId} does not exist.", nameof(navDto));
            if (navDto.NavigationId != 0)
            {
                var parents = _Query<Navigation>().Select(n => new { n.NavigationId, n.ParentNavigationId }).ToList();
                for (var parentId = navDto.ParentNavigationId; parentId != null; parentId = parents.FirstOrDefault(n => n.NavigationId == parentId)?.ParentNavigationId)
                    if (parentId == navDto.NavigationId)
                        throw new ArgumentException("A navigation cannot be placed under itself.", nameof(navDto));
            }
            else
            {
                repository.Insert(entity);
            }
            entity.Name = navDto.Name;
            entity.ShortName = navDto.ShortName;
            entity.Description = navDto.Description;
            entity.Path = navDto.Path;
            entity.IsActive = navDto.IsActive;
            entity.DisplayOrder = navDto.DisplayOrder;
            entity.ParentNavigationId = navDto.ParentNavigationId;
            entity.IconCLassId = navDto.IconCLassId;

            var privileges = _unitOfWork.GetRepository<NavigationPrivileges>();
            var stored = _Query<NavigationPrivileges>().Where(p => p.NavigationId == navDto.NavigationId && navDto.NavigationId != 0).ToList();
            var given = navDto.NavigationPrivileges ?? new List<NavigationPrivilegesDTO>();
            privileges.DeleteRange(stored.Where(s => !given.Any(g => g.PersonProfileId == s.PersonProfileId && g.PeopleId == s.PeopleId)).ToList());
            foreach (var privilege in given.Where(g => !stored.Any(s => s.PersonProfileId == g.PersonProfileId && s.PeopleId == g.PeopleId)))
                privileges.Insert(new NavigationPrivileges { Navigation = entity, PersonProfileId = privilege.PersonProfileId, PeopleId = privilege.PeopleId });
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Removes the navigation with its privileges; the programs placed on it lose their
        /// navigation, with the person and now as their last update. A navigation with children
        /// (IsDeletable false) is refused with an InvalidOperationException, an unknown id with an
        /// ArgumentException.
        /// </summary>
        public void DeleteNavigation(int navigationId, int peopleId)
        {
            var repository = _unitOfWork.GetRepository<Navigation>();
            var entity = repository.GetById(navigationId)
                ?? throw new ArgumentException($"Navigation {navigationId} does not exist.", nameof(navigationId));
            if (_Query<Navigation>().Any(n => n.ParentNavigationId == navigationId))
                throw new InvalidOperationException($"Navigation {navigationId} has child navigations; delete them first.");
            var privileges = _unitOfWork.GetRepository<NavigationPrivileges>();
            privileges.DeleteRange(privileges.GetAsQueryable(p => p.NavigationId == navigationId).ToList());
            var now = DateTime.Now;
            foreach (var program in _Query<ZENDALIXProgram>().Where(p => p.NavigationId == navigationId).ToList())
            {
                program.NavigationId = null;
                program.LastUpdatedById = peopleId;
                program.LastUpdatedDateTime = now;
            }
            repository.Delete(entity);
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Nothing to release: the unit of work belongs to the request.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
