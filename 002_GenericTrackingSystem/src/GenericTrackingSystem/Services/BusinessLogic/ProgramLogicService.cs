using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Utilities;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using QuareRio.Repository.Model;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace GenericTrackingSystem.Services.BusinessLogic
{
    /// <summary>
    /// The program administration over the program service: the listing with its counts and choices,
    /// save and delete (soft: the program turns inactive and leaves the listings; hard: it is removed
    /// with what depends on it), and the navigation a user sees.
    /// </summary>
    public class ProgramLogicService : IProgramLogicService
    {
        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        private readonly IPeopleService _peopleService;
        private readonly IGSXProgramService _programService;

        public ProgramLogicService(IRepoUnitOfWork unitOfWork, IMapper mapper, IPeopleService peopleService, IGSXProgramService programService)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
            _peopleService = peopleService;
            _programService = programService;
        }

        private IQueryable<T> Query<T>() where T : class => _unitOfWork.GetRepository<T>().GetAsQueryable();

        /// <summary>
        /// The active programs (with their application and section counts, whether the person's profile
        /// administers them, and whether they can be removed: no applications), and the active systems,
        /// navigations, program types, person profiles and templates a program can be given.
        /// </summary>
        public ZENDALIXProgramAdminViewModel GetZENDALIXProgramAdminViewModel(PeopleDTO loggedInPeople)
        {
            var programs = GetAllPrograms(false).Select(p =>
            {
                var applicationCount = Query<ZENDALIXApplication>().Count(a => a.ZENDALIXProgramId == p.ZENDALIXProgramId && !a.IsDeleted);
                return new ZENDALIXProgramViewModel
                {
                    ZENDALIXProgram = p,
                    ApplicationCount = applicationCount,
                    SectionCount = Query<Section>().Count(s => s.ZENDALIXProgramId == p.ZENDALIXProgramId),
                    IsProgramAdmin = loggedInPeople != null && _programService.IsProfileProgramAdmin(loggedInPeople.PersonProfileId, p.ZENDALIXProgramId),
                    CanDelete = applicationCount == 0
                };
            }).ToList();

            var model = new ZENDALIXProgramAdminViewModel
            {
                ZENDALIXPrograms = programs,
                ZENDALIXSystems = _mapper.Map<List<ZENDALIXSystemDTO>>(Query<ZENDALIXSystem>().Where(s => s.Active).OrderBy(s => s.ShortName).ToList()),
                IsPersonProfileGlobal = loggedInPeople?.PersonProfileId == (int)Constants.PersonProfileEnum.Global,
                PersonProfiles = _mapper.Map<List<PersonProfileDTO>>(Query<PersonProfile>().OrderBy(p => p.ShortName).ToList()),
                Templates = _mapper.Map<List<TemplateDTO>>(Query<Template>().Where(t => t.IsActive).OrderBy(t => t.ShortName).ToList())
            };
            model.Navigations.AddRange(_mapper.Map<List<NavigationDTO>>(Query<Navigation>().Where(n => n.IsActive).OrderBy(n => n.DisplayOrder).ToList()));
            model.ProgramTypes.AddRange(_mapper.Map<List<ProgramTypeDTO>>(Query<ProgramType>().Where(t => t.IsActive).OrderBy(t => t.ShortName).ToList()));
            return model;
        }

        public void SaveProgram(PeopleDTO loggedInPeople, ZENDALIXProgramDTO program)
        {
            _programService.SaveProgram(program, loggedInPeople.PeopleId);
        }

        public void DeleteProgram(int programId, Guid userGuid, bool isHardDelete)
        {
            if (isHardDelete)
                _programService.HardDeleteProgram(programId, userGuid);
            else
                _programService.Delete(programId);
        }

        /// <summary>
        /// The active top-level navigations, with their active children and the programs placed on
        /// each, that the person may see: a system administrator sees every one; anyone else those
        /// granted to them or their profile by navigation privileges, and those no privilege
        /// restricts. An unknown GUID sees none.
        /// </summary>
        public List<NavigationDTO> GetNavigations(Guid userGuid)
        {
            var people = _peopleService.GetPeopleFromGUID(userGuid);
            if (people == null)
                return new List<NavigationDTO>();

            var navigations = Query<Navigation>().Where(n => n.IsActive).Include(n => n.NavigationPrivileges).Include(n => n.IconClass).Include(n => n.Programs)
                .OrderBy(n => n.DisplayOrder).ToList();
            if (!_peopleService.IsUserSystemAdmin(people))
            {
                navigations = navigations.Where(n => !n.NavigationPrivileges.Any()
                    || n.NavigationPrivileges.Any(p => p.PeopleId == people.PeopleId || p.PersonProfileId == people.PersonProfileId)).ToList();
            }
            foreach (var navigation in navigations)
                navigation.Navigations = navigations.Where(n => n.ParentNavigationId == navigation.NavigationId).ToList();
            return _mapper.Map<List<NavigationDTO>>(navigations.Where(n => n.ParentNavigationId == null).ToList());
        }

        /// <summary>
        /// The programs with their system, inactive ones only when asked for.
        /// </summary>
        public List<ZENDALIXProgramDTO> GetAllPrograms(bool includeInactive)
        {
            var programs = Query<ZENDALIXProgram>().Include(p => p.ZENDALIXSystem).Where(p => includeInactive || p.Active)
                .OrderBy(p => p.ShortName).ToList();
            return _mapper.Map<List<ZENDALIXProgramDTO>>(programs);
        }
    }
}
