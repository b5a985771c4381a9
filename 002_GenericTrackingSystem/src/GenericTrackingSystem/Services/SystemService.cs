using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using System;
using System.Linq;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// The systems. A delete is soft (the system turns inactive and leaves the listings); a hard
    /// delete removes the system with its programs. Save and both deletes commit.
    /// </summary>
    public class SystemService : ISystemService
    {
        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        private readonly IPeopleService _peopleService;
        private readonly IGSXProgramService _programService;

        public SystemService(IRepoUnitOfWork unitOfWork, IMapper mapper, IPeopleService peopleService, IGSXProgramService programService)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
            _peopleService = peopleService;
            _programService = programService;
        }

        /// <summary>
        /// The active systems.
        /// </summary>
        public IQueryable<ZENDALIXSystemDTO> GetAllAsQueryable()
        {
            return _unitOfWork.GetRepository<ZENDALIXSystem>().GetAsQueryable(s => s.Active)
                .OrderBy(s => s.ShortName)
                .Select(s => new ZENDALIXSystemDTO
                {
                    ZENDALIXSystemId = s.ZENDALIXSystemId,
                    ShortName = s.ShortName,
                    Description = s.Description,
                    Active = s.Active,
                    AllowAutoCompleteOnForms = s.AllowAutoCompleteOnForms,
                    CreatedById = s.CreatedById,
                    CreatedDateTime = s.CreatedDateTime,
                    LastUpdatedById = s.LastUpdatedById,
                    LastUpdatedDateTime = s.LastUpdatedDateTime
                });
        }

        /// <summary>
        /// The active systems with the number of their active programs; a system without programs
        /// can be deleted.
        /// </summary>
        public ZENDALIXSystemAdminViewModel GetZENDALIXSystemAdminViewModel(Guid peopleGuid)
        {
            var people = _peopleService.GetPeopleFromGUID(peopleGuid);
            var programs = _unitOfWork.GetRepository<ZENDALIXProgram>().GetAsQueryable(p => p.Active);
            var systems = GetAllAsQueryable().ToList().Select(s =>
            {
                var programCount = programs.Count(p => p.ZENDALIXSystemId == s.ZENDALIXSystemId);
                return new ZENDALIXSystemViewModel { ZENDALIXSystem = s, ProgramCount = programCount, CanDelete = programCount == 0 };
            }).ToList();
            return new ZENDALIXSystemAdminViewModel
            {
                IsPersonProfileGLobal = people?.PersonProfileId == (int)Utilities.Constants.PersonProfileEnum.Global,
                ZENDALIXSystems = systems
            };
        }

        /// <summary>
        /// Adds the system when its id is 0, else updates the stored one; a system needs a short
        /// name and a description.
        /// </summary>
        public ZENDALIXSystemDTO SaveSystem(ZENDALIXSystemDTO system, int peopleId)
        {
            if (system == null) throw new ArgumentNullException(nameof(system));
            if (string.IsNullOrWhiteSpace(system.ShortName) || string.IsNullOrWhiteSpace(system.Description))
                throw new ArgumentException("A system needs a short name and a description.", nameof(system));

            var repository = _unitOfWork.GetRepository<ZENDALIXSystem>();
            var entity = system.ZENDALIXSystemId == 0 ? null : repository.GetById(system.ZENDALIXSystemId);
            if (system.ZENDALIXSystemId != 0 && entity == null)
                throw new ArgumentException($"System {system.ZENDALIXSystemId} does not exist.", nameof(system));
            if (entity == null)
            {
                entity = new ZENDALIXSystem { CreatedById = peopleId, CreatedDateTime = DateTime.Now };
                repository.Insert(entity);
            }
            entity.ShortName = system.ShortName;
            entity.Description = system.Description;
            entity.Active = system.Active;
            entity.AllowAutoCompleteOnForms = system.AllowAutoCompleteOnForms;
            entity.LastUpdatedById = peopleId;
            entity.LastUpdatedDateTime = DateTime.Now;
            _unitOfWork.Save();
            return _mapper.Map<ZENDALIXSystemDTO>(entity);
        }

        /// <summary>
        /// Soft delete: the system turns inactive.
        /// </summary>
        public void DeleteSystem(int systemId)
        {
            var entity = _unitOfWork.GetRepository<ZENDALIXSystem>().GetById(systemId)
                ?? throw new ArgumentException($"System {systemId} does not exist.", nameof(systemId));
            entity.Active = false;
            _unitOfWork.Save();
        }

        /// <summary>
        /// Removes the system and its programs (each with what depends on it), when the acting
        /// person is a system administrator.
        /// </summary>
        public void HardDeleteSystem(int systemId, Guid peopleGuid)
        {
            if (!_peopleService.IsUserSystemAdmin(_peopleService.GetPeopleFromGUID(peopleGuid)))
                throw new UnauthorizedAccessException("Only a system administrator removes a system.");
            var repository = _unitOfWork.GetRepository<ZENDALIXSystem>();
            var entity = repository.GetById(systemId)
                ?? throw new ArgumentException($"System {systemId} does not exist.", nameof(systemId));
            var programIds = _unitOfWork.GetRepository<ZENDALIXProgram>().GetAsQueryable(p => p.ZENDALIXSystemId == systemId)
                .Select(p => p.ZENDALIXProgramId).ToList();
            foreach (var programId in programIds)
                _programService.HardDeleteProgram(programId, peopleGuid);
            repository.Delete(entity);
            _unitOfWork.Save();
        }

        public ZENDALIXSystemDTO GetSystemById(int systemId)
        {
            return _mapper.Map<ZENDALIXSystemDTO>(_unitOfWork.GetRepository<ZENDALIXSystem>().GetById(systemId));
        }

        /// <summary>
        /// Nothing to release: the unit of work belongs to the request.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
