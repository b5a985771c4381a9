using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Programs: reading, saving, deleting (soft and hard), the program admin rule, and the lookups
    /// that hang off a program. SaveProgram, Delete and HardDeleteProgram commit with SaveChanges.
    /// </summary>
    /// <remarks>
    /// The reads hand back every program, active or not; the soft delete only clears Active, and
    /// the callers that show active programs only filter on it.
    /// </remarks>
    public class GSXProgramService : IGSXProgramService
    {
        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        public GSXProgramService(IRepoUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// Does nothing: the unit of work is shared by every service of the request and is disposed
        /// with it by the container, not by one of its users.
        /// </summary>
        public void Dispose()
        {
        }

        #region Helpers
        private IQueryable<T> _Query<T>() where T : class
        {
            return _unitOfWork.GetRepository<T>().GetAsQueryable();
        }

        /// <summary>
        /// Stages the removal of every row matching the filter.
        /// </summary>
        private void _DeleteWhere<T>(Expression<Func<T, bool>> filter) where T : class
        {
            var repository = _unitOfWork.GetRepository<T>();
            repository.DeleteRange(repository.GetAsQueryable(filter).ToList());
        }

        /// <summary>
        /// The program matching the filter, with its system, as a DTO; null when none does.
        /// </summary>
        private ZENDALIXProgramDTO _GetProgram(Expression<Func<ZENDALIXProgram, bool>> filter)
        {
            var program = _unitOfWork.GetRepository<ZENDALIXProgram>().GetAsQueryable(filter, null, null, p => p.ZENDALIXSystem).FirstOrDefault();
            return program == null ? null : _mapper.Map<ZENDALIXProgramDTO>(program);
        }
        #endregion

        #region Programs
        /// <summary>
        /// The program with its system; null for an unknown id.
        /// </summary>
        public ZENDALIXProgramDTO GetProgramById(int programId)
        {
            return _GetProgram(p => p.ZENDALIXProgramId == programId);
        }

        /// <summary>
        /// The program with its system when it belongs to that system; null otherwise.
        /// </summary>
        public ZENDALIXProgramDTO GetProgram(int programId, int systemId)
        {
            return _GetProgram(p => p.ZENDALIXProgramId == programId && p.ZENDALIXSystemId == systemId);
        }

        /// <summary>
        /// Every program, active or not, by short name.
        /// </summary>
        public List<ZENDALIXProgramDTO> GetZENDALIXProgramList()
        {
            return GetAll().ToList();
        }

        /// <summary>
        /// Every program, active or not; orderBy and limit are applied in the database.
        /// </summary>
        public IEnumerable<ZENDALIXProgramDTO> GetAll(Func<IQueryable<ZENDALIXProgram>, IOrderedQueryable<ZENDALIXProgram>> orderBy = null, int? limit = null)
        {
            var result = _unitOfWork.GetRepository<ZENDALIXProgram>().Get(null, orderBy, limit);
            return _mapper.Map<List<ZENDALIXProgramDTO>>(result);
        }

        /// <summary>
        /// Every program, active or not, by short name.
        /// </summary>
        public IEnumerable<ZENDALIXProgramDTO> GetAll()
        {
            return GetAll(q => q.OrderBy(p => p.ShortName));
        }

        /// <summary>
        /// Every program, active or not, by short name. The query runs here, so anything the caller
        /// adds to the queryable runs in memory.
        /// </summary>
        public IQueryable<ZENDALIXProgramDTO> GetAllAsQueryable()
        {
            return GetAllAsQueryable(q => q.OrderBy(p => p.ShortName));
        }

        /// <summary>
        /// Every program, active or not; orderBy and limit are applied in the database, anything
        /// the caller adds runs in memory.
        /// </summary>
        public IQueryable<ZENDALIXProgramDTO> GetAllAsQueryable(Func<IQueryable<ZENDALIXProgram>, IOrderedQueryable<ZENDALIXProgram>> orderBy = null, int? limit = null)
        {
            var result = _unitOfWork.GetRepository<ZENDALIXProgram>().GetAsQueryable(null, orderBy, limit).ToList();
            return _mapper.Map<List<ZENDALIXProgramDTO>>(result).AsQueryable();
        }

        /// <summary>
        /// Every program, active or not, with its system and navigation, by short name; anything
        /// the caller adds runs in memory.
        /// </summary>
        public IQueryable<ZENDALIXProgramDTO> GetAllAsQueryableWithSystemAndNavigation()
        {
            var result = _unitOfWork.GetRepository<ZENDALIXProgram>()
                .GetAsQueryable(null, q => q.OrderBy(p => p.ShortName), null, p => p.ZENDALIXSystem, p => p.Navigation)
                .ToList();
            return _mapper.Map<List<ZENDALIXProgramDTO>>(result).AsQueryable();
        }

        /// <summary>
        /// Adds the program when ZENDALIXProgramId is 0, otherwise copies the DTO's fields onto the
        /// stored program; the creation fields are set on insert only, the last-update fields
        /// always, to peopleId and now. Commits and returns the program as saved. A program without
        /// a short name or a description (both required columns), or whose system does not exist,
        /// is refused with an ArgumentException, as is an unknown id.
        /// </summary>
        public ZENDALIXProgramDTO SaveProgram(ZENDALIXProgramDTO program, int peopleId)
        {
            if (program == null) throw new ArgumentNullException(nameof(program));
            if (string.IsNullOrWhiteSpace(program.ShortName)) throw new ArgumentException("A program needs a short name.", nameof(program));
            if (program.Description == null) throw new ArgumentException("A program needs a description.", nameof(program));
            var systemId = program.ZENDALIXSystemId;
            if (!_Query<ZENDALIXSystem>().Any(s => s.ZENDALIXSystemId == systemId)) throw new ArgumentException("The program's system does not exist.", nameof(program));

            var repository = _unitOfWork.GetRepository<ZENDALIXProgram>();
            var now = DateTime.Now;
            ZENDALIXProgram entity;
            if (program.ZENDALIXProgramId == 0)
            {
                entity = new ZENDALIXProgram { CreatedById = peopleId, CreatedDateTime = now };
                repository.Insert(entity);
            }
            else
            {
                entity = repository.GetById(program.ZENDALIXProgramId);
                if (entity == null) throw new ArgumentException("Invalid id");
            }
            entity.ZENDALIXSystemId = program.ZENDALIXSystemId;
            entity.ShortName = program.ShortName;
            entity.Description = program.Description;
            entity.Active = program.Active;
            entity.RequireContractNumber = program.RequireContractNumber;
            entity.AllowsDraftSaveWithoutValidation = program.AllowsDraftSaveWithoutValidation;
            entity.NavigationId = program.NavigationId;
            entity.ProgramTypeId = program.ProgramTypeId;
            entity.LastUpdatedById = peopleId;
            entity.LastUpdatedDateTime = now;
            _unitOfWork.SaveChanges();
            return _mapper.Map<ZENDALIXProgramDTO>(entity);
        }

        /// <summary>
        /// The soft delete: clears Active and commits. Every read still returns the program; no
        /// person is given, so the audit fields are left as they were. An unknown id throws.
        /// </summary>
        public void Delete(int programId)
        {
            var entity = _unitOfWork.GetRepository<ZENDALIXProgram>().GetById(programId);
            if (entity == null) throw new ArgumentException("Invalid id");
            entity.Active = false;
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Removes the program and, in the same commit, every row that depends on it through a
        /// required foreign key, directly or through another removed row: its applications (with
        /// their tab details, prop values and their privileges, question group formats, grid
        /// values and their privileges, data grid values, people applications, uploaded files,
        /// template applications with their documents and field values), its workflows (with
        /// their steps, step processes, workflow applications and their audit logs), its sections
        /// (with their prop formats, person props, person sections and data grid collections with
        /// their headers, header items, header rows, rows and grid props), its person programs,
        /// program pages (with their features and feature details), email template programs,
        /// batch email programs, template programs, report filter groups (with their filters and
        /// report links) and ESA program mappings. Audit logs, whose program and application are
        /// optional, are kept with both cleared. Rows that only carry the program's id without a
        /// foreign key stay. peopleGuid names the acting person; nothing of the program is left to
        /// record it on. An unknown id throws.
        /// </summary>
        public void HardDeleteProgram(int programId, Guid peopleGuid)
        {
            var program = _unitOfWork.GetRepository<ZENDALIXProgram>().GetById(programId);
            if (program == null) throw new ArgumentException("Invalid id");

            var applications = _Query<ZENDALIXApplication>().Where(a => a.ZENDALIXProgramId == programId).Select(a => a.ZENDALIXApplicationId);
            var sections = _Query<Section>().Where(s => s.ZENDALIXProgramId == programId).Select(s => s.SectionId);
            var workflows = _Query<Workflow>().Where(w => w.ZENDALIXProgramId == programId).Select(w => w.WorkflowId);
            var steps = _Query<WorkflowStep>().Where(s => workflows.Contains(s.WorkflowId)).Select(s => s.WorkflowStepId);
            var workflowApplications = _Query<WorkflowApplication>()
                .Where(w => applications.Contains(w.ZENDALIXApplicationId) || workflows.Contains(w.WorkflowId)).Select(w => w.WorkflowApplicationId);
            var propValues = _Query<PropValue>().Where(v => applications.Contains(v.ZENDALIXApplicationId)).Select(v => v.PropValueId);
            var gridValues = _Query<GridRepeatableValue>().Where(v => applications.Contains(v.ZENDALIXApplicationId)).Select(v => v.GridRepeatableValueId);
            var templatePrograms = _Query<TemplateProgram>().Where(t => t.ZENDALIXProgramId == programId).Select(t => t.TemplateProgramId);
            var templateApplications = _Query<TemplateApplication>()
                .Where(t => applications.Contains(t.ZENDALIXApplicationId) || templatePrograms.Contains(t.TemplateProgramId)).Select(t => t.TemplateApplicationId);
            var collections = _Query<DataGridCollection>().Where(c => sections.Contains(c.SectionId)).Select(c => c.DataGridCollectionId);
            var headers = _Query<DataGridHdr>().Where(h => collections.Contains(h.DataGridCollectionId)).Select(h => h.DataGridHdrId);
            var pages = _Query<ProgramPage>().Where(p => p.ZENDALIXProgramId == programId).Select(p => p.ProgramPageId);
            var features = _Query<ProgramPageFeature>().Where(f => pages.Contains(f.ProgramPageId)).Select(f => f.ProgramPageFeatureId);
            var filterGroups = _Query<CustomReportFilterGroup>().Where(g => g.ZENDALIXProgramId == programId).Select(g => g.CustomReportFilterGroupId);

            // Applications and what hangs off them.
            _DeleteWhere<PropValuePersonProfilePrivilege>(p => propValues.Contains(p.PropValueId));
            _DeleteWhere<PropValue>(v => applications.Contains(v.ZENDALIXApplicationId));
            _DeleteWhere<QuestionGroupFormat>(q => applications.Contains(q.ZENDALIXApplicationId));
            _DeleteWhere<TabDetail>(t => applications.Contains(t.ZENDALIXApplicationId));
            _DeleteWhere<GridRepeatableValuePersonProfilePrivilege>(p => gridValues.Contains(p.GridRepeatableValueId));
            _DeleteWhere<GridRepeatableValue>(v => applications.Contains(v.ZENDALIXApplicationId));
            _DeleteWhere<DataGridValue>(v => applications.Contains(v.ZENDALIXApplicationID));
            _DeleteWhere<PeopleApplication>(p => applications.Contains(p.ZENDALIXApplicationId));
            _DeleteWhere<UploadedFiles>(f => applications.Contains(f.ZENDALIXApplicationId));
            _DeleteWhere<TemplateFieldValue>(v => templateApplications.Contains(v.TemplateApplicationId));
            _DeleteWhere<TemplateDocument>(d => templateApplications.Contains(d.TemplateApplicationId));
            _DeleteWhere<TemplateApplication>(t => applications.Contains(t.ZENDALIXApplicationId) || templatePrograms.Contains(t.TemplateProgramId));
            _DeleteWhere<TemplateProgram>(t => t.ZENDALIXProgramId == programId);

            // Workflows.
            _DeleteWhere<WorkflowAuditLog>(l => workflowApplications.Contains(l.WorkflowApplicationId) || steps.Contains(l.WorkflowStepId));
            _DeleteWhere<WorkflowApplication>(w => applications.Contains(w.ZENDALIXApplicationId) || workflows.Contains(w.WorkflowId));
            _DeleteWhere<WorkflowStepProcess>(p => workflows.Contains(p.WorkflowId) || steps.Contains(p.CurrentStepId) || steps.Contains(p.NextStepId));
            _DeleteWhere<WorkflowStep>(s => workflows.Contains(s.WorkflowId));
            _DeleteWhere<Workflow>(w => w.ZENDALIXProgramId == programId);
            _DeleteWhere<ZENDALIXApplication>(a => a.ZENDALIXProgramId == programId);

            // Sections.
            _DeleteWhere<DataGridHdrItem>(i => headers.Contains(i.DataGridHdrId));
            _DeleteWhere<DataGridHdrRow>(r => headers.Contains(r.DataGridHdrId));
            _DeleteWhere<DataGridRow>(r => headers.Contains(r.DataGridHdrId));
            _DeleteWhere<DataGridHdr>(h => collections.Contains(h.DataGridCollectionId));
            _DeleteWhere<DataGridProp>(p => collections.Contains(p.DataGridCollectionId));
            _DeleteWhere<DataGridCollection>(c => sections.Contains(c.SectionId));
            _DeleteWhere<PropFormat>(f => sections.Contains(f.SectionId));
            _DeleteWhere<PersonProp>(p => sections.Contains(p.SectionId));
            _DeleteWhere<PersonSection>(p => p.ZENDALIXProgramId == programId || sections.Contains(p.SectionId));
            _DeleteWhere<Section>(s => s.ZENDALIXProgramId == programId);

            // The program's other rows.
            _DeleteWhere<PersonProgram>(p => p.ZENDALIXProgramId == programId);
            _DeleteWhere<ProgramPageFeatureDetail>(d => features.Contains(d.ProgramPageFeatureId));
            _DeleteWhere<ProgramPageFeature>(f => pages.Contains(f.ProgramPageId));
            _DeleteWhere<ProgramPage>(p => p.ZENDALIXProgramId == programId);
            _DeleteWhere<EmailTemplateProgram>(e => e.ZENDALIXProgramId == programId);
            _DeleteWhere<BatchEmailProgram>(b => b.ZENDALIXProgramId == programId);
            _DeleteWhere<CustomReportFilter>(f => filterGroups.Contains(f.CustomReportFilterGroupId));
            _DeleteWhere<CustomReportFilterGrpRptAssoc>(a => filterGroups.Contains(a.CustomReportFilterGroupId));
            _DeleteWhere<CustomReportFilterGroup>(g => g.ZENDALIXProgramId == programId);
            _DeleteWhere<QuareRioEsaProgramMapping>(m => m.ZENDALIXProgramId == programId);

            foreach (var auditLog in _Query<AuditLog>().Where(l => l.ZENDALIXProgramId == programId
                || (l.ZENDALIXApplicationId != null && applications.Contains(l.ZENDALIXApplicationId.Value))).ToList())
            {
                auditLog.ZENDALIXProgramId = null;
                auditLog.ZENDALIXApplicationId = null;
            }

            _unitOfWork.GetRepository<ZENDALIXProgram>().Delete(program);
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// True when the profile holds "System Admin" (PrivilegeEnum.SystemAdmin) for the program,
        /// by PeopleService's rule: through an active PersonProgram row of that program, or because
        /// the privilege is not given per program and is named like the profile (so the profile
        /// "System Admin" administers every program).
        /// </summary>
        public bool IsProfileProgramAdmin(int profileId, int programID)
        {
            var privilegeId = (int)Constants.PrivilegeEnum.SystemAdmin;
            var profileNames = _Query<PersonProfile>().Where(p => p.PersonProfileId == profileId).Select(p => p.ShortName);
            return _Query<PersonProgram>().Any(pp => pp.PersonProfileId == profileId && pp.ZENDALIXProgramId == programID
                    && pp.Active && pp.PersonProgramPrivilegeId == privilegeId)
                || _Query<PersonProgramPrivilege>().Any(p => p.PersonProgramPrivilegeId == privilegeId && !p.ForPrograms
                    && profileNames.Contains(p.ShortName));
        }
        #endregion

        #region Lookups
        /// <summary>
        /// Every privilege, by id; anything the caller adds runs in memory.
        /// </summary>
        public IQueryable<PersonProgramPrivilegeDTO> GetAllPersonProgramPrivilegeAsQueryable()
        {
            var result = _unitOfWork.GetRepository<PersonProgramPrivilege>().Get(null, q => q.OrderBy(p => p.PersonProgramPrivilegeId));
            return _mapper.Map<List<PersonProgramPrivilegeDTO>>(result).AsQueryable();
        }

        /// <summary>
        /// Every program access, by id; anything the caller adds runs in memory.
        /// </summary>
        public IQueryable<PersonProgramAccessDTO> GetAllPersonProgramAccessAsQueryable()
        {
            var result = _unitOfWork.GetRepository<PersonProgramAccess>().Get(null, q => q.OrderBy(p => p.PersonProgramAccessId));
            return _mapper.Map<List<PersonProgramAccessDTO>>(result).AsQueryable();
        }

        /// <summary>
        /// Every program page by id, each with its program's short name (Program) and the number
        /// of its features and of their details, which the mapping leaves out; anything the caller
        /// adds runs in memory.
        /// </summary>
        public IQueryable<ProgramPageDTO> GetAllProgramPageAsQueryable()
        {
            var query = _unitOfWork.GetRepository<ProgramPage>().GetAsQueryable(null, q => q.OrderBy(p => p.ProgramPageId));
            var counts = query.Select(p => new
            {
                p.ProgramPageId,
                Program = p.ZENDALIXProgram.ShortName,
                FeatureCount = p.ProgramPageFeatures.Count(),
                FeatureDetailCount = p.ProgramPageFeatures.SelectMany(f => f.ProgramPageFeatureDetails).Count()
            }).ToList().ToDictionary(c => c.ProgramPageId);
            var pages = _mapper.Map<List<ProgramPageDTO>>(query.ToList());
            foreach (var page in pages)
            {
                var count = counts[page.ProgramPageId];
                page.Program = count.Program;
                page.FeatureCount = count.FeatureCount;
                page.FeatureDetailCount = count.FeatureDetailCount;
            }
            return pages.AsQueryable();
        }

        /// <summary>
        /// The props placed (through a PropFormat) in a section of the program, each once, by
        /// short name.
        /// </summary>
        public List<PropDTO> GetProgramProps(int programId)
        {
            var formats = _Query<PropFormat>().Where(f => f.Section.ZENDALIXProgramId == programId);
            var props = _unitOfWork.GetRepository<Prop>()
                .GetAsQueryable(p => formats.Any(f => f.PropId == p.PropId), q => q.OrderBy(p => p.ShortName))
                .ToList();
            return _mapper.Map<List<PropDTO>>(props);
        }

        /// <summary>
        /// The first mapping (by id) of the ESA program to a program here; null when there is none.
        /// Only the ids are filled; no map for the mapping is configured.
        /// </summary>
        public QuareRioEsaProgramMappingDTO GetQuareRioProgramIDForESAProgram(int MelbenexProgramID)
        {
            var mapping = _Query<QuareRioEsaProgramMapping>()
                .Where(m => m.ESAProgramId == MelbenexProgramID)
                .OrderBy(m => m.QuareRioEsaProgramMappingId)
                .FirstOrDefault();
            return mapping == null ? null : new QuareRioEsaProgramMappingDTO
            {
                QuareRioEsaProgramMappingId = mapping.QuareRioEsaProgramMappingId,
                ZENDALIXProgramId = mapping.ZENDALIXProgramId,
                ESAProgramId = mapping.ESAProgramId,
                PersonProfileId = mapping.PersonProfileId
            };
        }
        #endregion
    }
}
