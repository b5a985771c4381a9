using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Repository.Model.Response;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Sections of programs and their prop formats, which place props on the section's grid by row,
    /// column and span (PropService.GridColumnCount columns a row). Every member that changes rows
    /// commits with SaveChanges.
    /// </summary>
    public class SectionService : ISectionService
    {
        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        private readonly IPropService _propService;
        private readonly IGSXProgramService _programService;

        public SectionService(IRepoUnitOfWork unitOfWork, IMapper mapper, IPropService propService, IGSXProgramService programService)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
            _propService = propService;
            _programService = programService;
        }

        /// <summary>
        /// Does nothing: the unit of work belongs to the request.
        /// </summary>
        public void Dispose()
        {
        }

        #region Helpers
        private IQueryable<T> _Query<T>() where T : class
        {
            return _unitOfWork.GetRepository<T>().GetAsQueryable();
        }

        private void _DeleteWhere<T>(Expression<Func<T, bool>> filter) where T : class
        {
            var repository = _unitOfWork.GetRepository<T>();
            repository.DeleteRange(repository.GetAsQueryable(filter).ToList());
        }

        private Section _GetSection(int sectionId)
        {
            return _unitOfWork.GetRepository<Section>().GetById(sectionId)
                ?? throw new ArgumentException($"Section {sectionId} does not exist.", nameof(sectionId));
        }

        /// <summary>
        /// The section's prop formats, each with its prop and the prop's element type.
        /// </summary>
        private List<PropFormat> _GetPropFormats(int sectionId)
        {
            return _Query<PropFormat>().Include(f => f.Prop.ElementType).Where(f => f.SectionId == sectionId).ToList();
        }

        private static PropConfigModel _GetPropConfig(PropFormat format)
        {
            return new PropConfigModel
            {
                Id = format.PropFormatId,
                SectionId = format.SectionId,
                PropId = format.PropId,
                PropShortName = format.Prop?.ShortName,
                InRow = format.InRow,
                InColumn = format.InColumn,
                ColSpan = format.ColSpan,
                ElementValidationIds = format.ElementValidationIds,
                AlignmentOnScreen = format.AlignmentOnScreen,
                ElementClassId = format.ElementClassId,
                IconClassId = format.IconClassId,
                IconAlignment = format.IconAlignment,
                ShortName = format.ShortName,
                Description = format.Description,
                Required = format.Required,
                PlaceHolder = format.PlaceHolder,
                ElementTypeId = format.Prop?.ElementTypeID,
                ElementTypeName = format.Prop?.ElementType?.ShortName,
                IsAuditable = format.IsAuditable,
                IsInternalUseOnly = format.IsInternalUseOnly,
                IsDoNotCopy = format.IsDoNotCopy
            };
        }

        /// <summary>
        /// Stages the removal of the prop formats and of the section's person props on each prop
        /// that no other prop format of the section places.
        /// </summary>
        private void _DeletePropFormats(List<PropFormat> formats)
        {
            var ids = formats.Select(f => f.PropFormatId).ToList();
            foreach (var format in formats)
            {
                int sectionId = format.SectionId, propId = format.PropId;
                if (!_Query<PropFormat>().Any(f => f.SectionId == sectionId && f.PropId == propId && !ids.Contains(f.PropFormatId)))
                    _DeleteWhere<PersonProp>(p => p.SectionId == sectionId && p.PropId == propId);
            }
            _unitOfWork.GetRepository<PropFormat>().DeleteRange(formats);
        }

        /// <summary>
        /// Gives each prop format of the section the row newRow makes of its row, records the
        /// person on the ones that move, and commits.
        /// </summary>
        private void _RenumberRows(int sectionId, Func<int, int> newRow, PeopleDTO people)
        {
            var now = DateTime.Now;
            foreach (var format in _Query<PropFormat>().Where(f => f.SectionId == sectionId).ToList())
            {
                int row = newRow(format.InRow);
                if (row == format.InRow) continue;
                format.InRow = row;
                format.LastUpdatedById = people.PeopleId;
                format.LastUpdatedDateTime = now;
            }
            _unitOfWork.SaveChanges();
        }

        private static GenericResponse _Refused(string message)
        {
            return new GenericResponse { Success = false, Message = message };
        }
        #endregion

        #region Sections
        /// <summary>
        /// The section; null for an unknown id.
        /// </summary>
        public SectionDTO GetById(int sectionId)
        {
            var section = _unitOfWork.GetRepository<Section>().GetById(sectionId);
            return section == null ? null : _mapper.Map<SectionDTO>(section);
        }

        /// <summary>
        /// Every section by program and display order.
        /// </summary>
        public List<SectionDTO> GetSectionList()
        {
            return GetAll().ToList();
        }

        /// <summary>
        /// The program's sections by display order.
        /// </summary>
        public IQueryable<SectionDTO> GetSectionsByProgramId(int programId)
        {
            return GetAllAsQueryable(q => q.OrderBy(s => s.DisplayOrder)).Where(s => s.ZENDALIXProgramId == programId);
        }

        /// <summary>
        /// Every section with its program's short name; orderBy and limit are applied in the database.
        /// </summary>
        public IEnumerable<SectionDTO> GetAll(Func<IQueryable<Section>, IOrderedQueryable<Section>> orderBy = null, int? limit = null)
        {
            return GetAllAsQueryable(orderBy, limit).ToList();
        }

        /// <summary>
        /// Every section by program and display order.
        /// </summary>
        public IEnumerable<SectionDTO> GetAll()
        {
            return GetAll(q => q.OrderBy(s => s.ZENDALIXProgramId).ThenBy(s => s.DisplayOrder));
        }

        /// <summary>
        /// Every section by program and display order; the query runs in the database, with
        /// anything the caller adds.
        /// </summary>
        public IQueryable<SectionDTO> GetAllAsQueryable()
        {
            return GetAllAsQueryable(q => q.OrderBy(s => s.ZENDALIXProgramId).ThenBy(s => s.DisplayOrder));
        }

        /// <summary>
        /// Every section with its program's short name (no prop formats); the query runs in the
        /// database, with anything the caller adds.
        /// </summary>
        public IQueryable<SectionDTO> GetAllAsQueryable(Func<IQueryable<Section>, IOrderedQueryable<Section>> orderBy = null, int? limit = null)
        {
            return _unitOfWork.GetRepository<Section>().GetAsQueryable(null, orderBy, limit)
                .Select(s => new SectionDTO
                {
                    SectionId = s.SectionId,
                    ShortName = s.ShortName,
                    Description = s.Description,
                    DisplayOrder = s.DisplayOrder,
                    ZENDALIXProgramId = s.ZENDALIXProgramId,
                    ZENDALIXProgramName = s.ZENDALIXProgram.ShortName,
                    CreatedById = s.CreatedById,
                    CreatedDateTime = s.CreatedDateTime,
                    LastUpdatedById = s.LastUpdatedById,
                    LastUpdatedDateTime = s.LastUpdatedDateTime
                });
        }

        /// <summary>
        /// Inserts the section with the DTO's fields, audit fields included, and commits.
        /// </summary>
        public SectionDTO Add(SectionDTO entity)
        {
            var section = new Section
            {
                ShortName = entity.ShortName,
                Description = entity.Description,
                DisplayOrder = entity.DisplayOrder,
                ZENDALIXProgramId = entity.ZENDALIXProgramId,
                CreatedById = entity.CreatedById,
                CreatedDateTime = entity.CreatedDateTime,
                LastUpdatedById = entity.LastUpdatedById,
                LastUpdatedDateTime = entity.LastUpdatedDateTime
            };
            _unitOfWork.GetRepository<Section>().Insert(section);
            _unitOfWork.SaveChanges();
            return _mapper.Map<SectionDTO>(section);
        }

        /// <summary>
        /// Copies the DTO's fields onto the stored section, the creation fields aside, and commits;
        /// an unknown id throws.
        /// </summary>
        public void Update(SectionDTO entity)
        {
            var section = _GetSection(entity.SectionId);
            section.ShortName = entity.ShortName;
            section.Description = entity.Description;
            section.DisplayOrder = entity.DisplayOrder;
            section.ZENDALIXProgramId = entity.ZENDALIXProgramId;
            section.LastUpdatedById = entity.LastUpdatedById;
            section.LastUpdatedDateTime = entity.LastUpdatedDateTime;
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// The active programs whose administrator the person's profile is (IsProfileProgramAdmin),
        /// by short name, and their sections by program and display order, each with its system and
        /// program names and its number of prop formats. A section that places no prop can be
        /// deleted and can be cloned to.
        /// </summary>
        public SectionAdminViewModel GetSectionAdminViewModel(PeopleDTO people)
        {
            var programs = _Query<ZENDALIXProgram>().Include(p => p.ZENDALIXSystem).Where(p => p.Active).OrderBy(p => p.ShortName).ToList()
                .Where(p => people != null && _programService.IsProfileProgramAdmin(people.PersonProfileId, p.ZENDALIXProgramId)).ToList();
            var programIds = programs.Select(p => p.ZENDALIXProgramId).ToList();
            var counts = _Query<PropFormat>().Where(f => programIds.Contains(f.Section.ZENDALIXProgramId))
                .GroupBy(f => f.SectionId).Select(g => new { SectionId = g.Key, Count = g.Count() }).ToDictionary(g => g.SectionId, g => g.Count);
            var sections = GetAllAsQueryable(q => q.OrderBy(s => s.ZENDALIXProgram.ShortName).ThenBy(s => s.DisplayOrder))
                .Where(s => programIds.Contains(s.ZENDALIXProgramId)).ToList();
            return new SectionAdminViewModel
            {
                Programs = _mapper.Map<List<ZENDALIXProgramDTO>>(programs),
                Sections = sections.Select(s =>
                {
                    var program = programs.First(p => p.ZENDALIXProgramId == s.ZENDALIXProgramId);
                    int count = counts.TryGetValue(s.SectionId, out var found) ? found : 0;
                    return new SectionViewModel
                    {
                        Section = s,
                        SystemName = program.ZENDALIXSystem?.ShortName,
                        ProgramName = program.ShortName,
                        PropertyCount = count,
                        CanDelete = count == 0,
                        CanCloneTo = count == 0
                    };
                }).ToList()
            };
        }

        /// <summary>
        /// Adds the section when SectionId is 0, otherwise updates the stored one; the creation
        /// fields are set on insert only, the last-update fields always, to peopleId and now.
        /// A section without a short name or a description (both required columns), or whose
        /// program does not exist, is refused with an ArgumentException.
        /// </summary>
        public void SaveSection(SectionDTO section, int peopleId)
        {
            if (section == null) throw new ArgumentNullException(nameof(section));
            if (string.IsNullOrWhiteSpace(section.ShortName) || string.IsNullOrWhiteSpace(section.Description))
                throw new ArgumentException("A section needs a short name and a description.", nameof(section));
            var programId = section.ZENDALIXProgramId;
            if (!_Query<ZENDALIXProgram>().Any(p => p.ZENDALIXProgramId == programId))
                throw new ArgumentException($"Program {programId} does not exist.", nameof(section));

            section.LastUpdatedById = peopleId;
            section.LastUpdatedDateTime = DateTime.Now;
            if (section.SectionId == 0)
            {
                section.CreatedById = peopleId;
                section.CreatedDateTime = section.LastUpdatedDateTime;
                Add(section);
            }
            else
            {
                Update(section);
            }
        }

        /// <summary>
        /// Removes the section with the rows that only describe it: the person sections, person
        /// props and person rules naming it. A section that still places props (CanDelete false)
        /// is refused with an InvalidOperationException; the props themselves are never removed.
        /// Nothing of the section is left to record the person on.
        /// </summary>
        public void DeleteSection(int sectionId, PeopleDTO people)
        {
            var section = _GetSection(sectionId);
            if (_Query<PropFormat>().Any(f => f.SectionId == sectionId))
                throw new InvalidOperationException($"Section {sectionId} still places props; delete its prop formats first.");
            _DeleteWhere<PersonSection>(p => p.SectionId == sectionId);
            _DeleteWhere<PersonProp>(p => p.SectionId == sectionId);
            _DeleteWhere<PersonRule>(r => r.SectionId == sectionId);
            _unitOfWork.GetRepository<Section>().Delete(section);
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Copies the prop formats (same props, places and settings) and the person props of one
        /// section into another, created by the person. Both sections must exist, and the target
        /// must place no prop yet (CanCloneTo); otherwise an ArgumentException or an
        /// InvalidOperationException is thrown and nothing is copied.
        /// </summary>
        public void CloneSection(int fromSectionId, int toSectionId, PeopleDTO people)
        {
            _GetSection(fromSectionId);
            _GetSection(toSectionId);
            if (_Query<PropFormat>().Any(f => f.SectionId == toSectionId))
                throw new InvalidOperationException($"Section {toSectionId} already places props; only a section without props is cloned to.");
            var now = DateTime.Now;
            foreach (var f in _Query<PropFormat>().Where(f => f.SectionId == fromSectionId).ToList())
            {
                _propService.Add(new PropFormat
                {
                    SectionId = toSectionId,
                    PropId = f.PropId,
                    ShortName = f.ShortName,
                    Description = f.Description,
                    IsLast = f.IsLast,
                    InRow = f.InRow,
                    InColumn = f.InColumn,
                    ColSpan = f.ColSpan,
                    ElementValidationIds = f.ElementValidationIds,
                    AlignmentOnScreen = f.AlignmentOnScreen,
                    ElementClassId = f.ElementClassId,
                    IconClassId = f.IconClassId,
                    IconAlignment = f.IconAlignment,
                    Required = f.Required,
                    PlaceHolder = f.PlaceHolder,
                    IsAuditable = f.IsAuditable,
                    IsInternalUseOnly = f.IsInternalUseOnly,
                    IsDoNotCopy = f.IsDoNotCopy,
                    AutoPopulate = f.AutoPopulate,
                    CreatedById = people.PeopleId,
                    CreatedDateTime = now,
                    LastUpdatedById = people.PeopleId,
                    LastUpdatedDateTime = now
                });
            }
            foreach (var p in _Query<PersonProp>().Where(p => p.SectionId == fromSectionId).ToList())
            {
                _propService.Add(new PersonProp
                {
                    SectionId = toSectionId,
                    PropId = p.PropId,
                    PersonProfileId = p.PersonProfileId,
                    PersonPropAccessId = p.PersonPropAccessId,
                    PersonProgramPrivilegeId = p.PersonProgramPrivilegeId,
                    CreatedById = people.PeopleId,
                    CreatedDateTime = now,
                    LastUpdatedById = people.PeopleId,
                    LastUpdatedDateTime = now
                });
            }
            _unitOfWork.SaveChanges();
        }
        #endregion

        #region Person sections
        /// <summary>
        /// Every person section; the query runs here, anything the caller adds runs in memory.
        /// </summary>
        public IQueryable<PersonSectionDTO> GetAllPersonSectionAsQueryable()
        {
            return _mapper.Map<List<PersonSectionDTO>>(_Query<PersonSection>().ToList()).AsQueryable();
        }

        /// <summary>
        /// Removes the person sections with the DTOs' ids and commits.
        /// </summary>
        public void DeleteRange(IEnumerable<PersonSectionDTO> entities)
        {
            var ids = entities.Select(e => e.PersonSectionId).ToList();
            _DeleteWhere<PersonSection>(p => ids.Contains(p.PersonSectionId));
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Inserts the person section and commits.
        /// </summary>
        public PersonSectionDTO Add(PersonSectionDTO entity)
        {
            var personSection = _unitOfWork.GetRepository<PersonSection>().Insert(_mapper.Map<PersonSection>(entity));
            _unitOfWork.SaveChanges();
            return _mapper.Map<PersonSectionDTO>(personSection);
        }
        #endregion

        #region Prop formats
        /// <summary>
        /// The section's grid of prop formats (see PropService.GetPropConfigAdminModel), named after
        /// the section; an unknown section throws.
        /// </summary>
        public PropConfigAdminModel GetSectionPropConfigViewModel(int sectionId)
        {
            var section = _GetSection(sectionId);
            return _propService.GetPropConfigAdminModel(section.ShortName, _GetPropFormats(sectionId).Select(_GetPropConfig).ToList());
        }

        /// <summary>
        /// The edit view of a prop format of the section, with the person props of its prop in the
        /// section; an explicit elementTypeId wins over its prop's. With no propFormatId, a new prop
        /// format of the element type, bound to no prop yet, on a new row after the last one across
        /// the whole row. A propFormatId not of the section throws.
        /// </summary>
        public EditPropConfigViewModel GetEditPropFormatViewModel(int sectionId, int? propFormatId, int? elementTypeId)
        {
            var formats = _GetPropFormats(sectionId);
            PropConfigModel config;
            if (propFormatId.HasValue)
            {
                var format = formats.FirstOrDefault(f => f.PropFormatId == propFormatId)
                    ?? throw new ArgumentException($"Prop format {propFormatId} is not in section {sectionId}.", nameof(propFormatId));
                config = _GetPropConfig(format);
                config.ElementTypeId = elementTypeId ?? config.ElementTypeId;
            }
            else
            {
                config = new PropConfigModel
                {
                    SectionId = sectionId,
                    ElementTypeId = elementTypeId,
                    InRow = formats.Select(f => f.InRow).DefaultIfEmpty(0).Max() + 1,
                    InColumn = 1,
                    ColSpan = PropService.GridColumnCount
                };
            }
            var model = _propService.GetEditPropConfigViewModel(config);
            var propId = config.PropId;
            model.PersonProps = _mapper.Map<List<PersonPropDTO>>(_Query<PersonProp>().Include(p => p.PersonProfile)
                .Where(p => p.SectionId == sectionId && p.PropId == propId).OrderBy(p => p.PersonProfile.ShortName).ToList());
            return model;
        }

        /// <summary>
        /// Adds the prop format (Id 0) or updates the section's prop format Id, through PropService,
        /// placing the prop PropId at InRow, InColumn and ColSpan with the DTO's settings; with
        /// PersonProps given, they become the section's person props on the prop (matched by
        /// profile; profiles left out lose theirs). Refused, with Success false and the reason, when
        /// the section or the prop does not exist, Id is no prop format of the section, the row is
        /// below 1, or the place has a configuration issue (see PropService.GetPropConfigRows:
        /// before column 1, over another prop of the row, no column, past the last column). Any
        /// other failure is returned the same way with the innermost exception's message.
        /// </summary>
        public GenericResponse SavePropFormat(SavePropConfigDTO savePropConfig, int peopleId)
        {
            try
            {
                int sectionId = savePropConfig.SectionId ?? 0;
                if (_unitOfWork.GetRepository<Section>().GetById(sectionId) == null)
                    return _Refused($"Section {savePropConfig.SectionId} does not exist.");
                var prop = _propService.GetById(savePropConfig.PropId);
                if (prop == null)
                    return _Refused($"Choose the prop to place: prop {savePropConfig.PropId} does not exist.");
                var now = DateTime.Now;
                var entity = savePropConfig.Id == 0
                    ? new PropFormat { SectionId = sectionId, CreatedById = peopleId, CreatedDateTime = now }
                    : _propService.GetPropFormatById(savePropConfig.Id);
                if (entity == null || entity.SectionId != sectionId)
                    return _Refused($"Prop format {savePropConfig.Id} is not in section {sectionId}.");
                if (savePropConfig.InRow < 1)
                    return _Refused($"Row {savePropConfig.InRow} is before row 1.");
                var place = new PropConfigModel { Id = savePropConfig.Id, InRow = savePropConfig.InRow, InColumn = savePropConfig.InColumn, ColSpan = savePropConfig.ColSpan };
                PropService.GetPropConfigRows(_GetPropFormats(sectionId).Where(f => f.PropFormatId != savePropConfig.Id).Select(_GetPropConfig).Concat(new[] { place }).ToList());
                if (place.ConfigurationIssues.Any())
                    return _Refused(string.Join(" ", place.ConfigurationIssues));

                entity.PropId = prop.PropId;
                entity.IsLast = savePropConfig.IsLast;
                entity.InRow = savePropConfig.InRow;
                entity.InColumn = savePropConfig.InColumn;
                entity.ColSpan = savePropConfig.ColSpan;
                entity.ElementValidationIds = savePropConfig.ElementValidationIds;
                entity.AlignmentOnScreen = savePropConfig.AlignmentOnScreen;
                entity.ElementClassId = savePropConfig.ElementClassId;
                entity.IconClassId = savePropConfig.IconClassId;
                entity.IconAlignment = savePropConfig.IconAlignment;
                entity.ShortName = savePropConfig.ShortName;
                entity.Description = savePropConfig.Description;
                entity.Required = savePropConfig.Required;
                entity.PlaceHolder = savePropConfig.PlaceHolder;
                entity.IsAuditable = savePropConfig.IsAuditable;
                entity.IsInternalUseOnly = savePropConfig.IsInternalUseOnly;
                entity.IsDoNotCopy = savePropConfig.IsDoNotCopy;
                entity.LastUpdatedById = peopleId;
                entity.LastUpdatedDateTime = now;
                if (savePropConfig.Id == 0)
                    _propService.Add(entity);
                else
                    _propService.Update(entity);

                if (savePropConfig.PersonProps != null)
                {
                    var stored = _Query<PersonProp>().Where(p => p.SectionId == sectionId && p.PropId == prop.PropId).ToList();
                    foreach (var personProp in savePropConfig.PersonProps)
                    {
                        var access = stored.FirstOrDefault(p => p.PersonProfileId == personProp.PersonProfileId);
                        if (access == null)
                        {
                            access = new PersonProp { SectionId = sectionId, PropId = prop.PropId, PersonProfileId = personProp.PersonProfileId, CreatedById = peopleId, CreatedDateTime = now };
                            _propService.Add(access);
                        }
                        stored.Remove(access);
                        access.PersonPropAccessId = personProp.PersonPropAccessId;
                        access.PersonProgramPrivilegeId = personProp.PersonProgramPrivilegeId;
                        access.LastUpdatedById = peopleId;
                        access.LastUpdatedDateTime = now;
                    }
                    _propService.DeleteRange(stored);
                }
                _unitOfWork.SaveChanges();
                return new GenericResponse { Success = true };
            }
            catch (Exception ex)
            {
                return _Refused(ex.GetBaseException().Message);
            }
        }

        /// <summary>
        /// Removes the prop format, and the section's person props on its prop when no other prop
        /// format of the section places it; the prop stays. An unknown id throws.
        /// </summary>
        public void DeletePropFormat(int propFormatId)
        {
            var format = _propService.GetPropFormatById(propFormatId)
                ?? throw new ArgumentException($"Prop format {propFormatId} does not exist.", nameof(propFormatId));
            _DeletePropFormats(new List<PropFormat> { format });
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// The props the section places, each once, in layout order (row, then column).
        /// </summary>
        public List<PropDTO> GetSectionProps(int sectionId)
        {
            var props = _propService.GetPropFormatBySectionId(sectionId).Include(f => f.Prop).ToList().Select(f => f.Prop).Distinct().ToList();
            return _mapper.Map<List<PropDTO>>(props);
        }

        /// <summary>
        /// Opens an empty row after RowBefore, or else at RowAfter (row 1 when both are null): the
        /// prop formats from that row on move one row down.
        /// </summary>
        public void InsertPropFormatRow(InsertPropFormatRowDTO insertPropFormatRow, PeopleDTO people)
        {
            int row = insertPropFormatRow.RowBefore + 1 ?? insertPropFormatRow.RowAfter ?? 1;
            _RenumberRows(insertPropFormatRow.SectionId, r => r >= row ? r + 1 : r, people);
        }

        /// <summary>
        /// Swaps the row with the one above (Up) or below it. Nothing moves when there is no row
        /// above, or no prop format in the later of the two rows (the last row does not move down).
        /// </summary>
        public void MovePropFormatRow(MovePropFormatRowDTO movePropFormatRow, PeopleDTO people)
        {
            int row = movePropFormatRow.Row, other = movePropFormatRow.Up ? row - 1 : row + 1, later = Math.Max(row, other);
            if (other < 1 || !_Query<PropFormat>().Any(f => f.SectionId == movePropFormatRow.SectionId && f.InRow >= later))
                return;
            _RenumberRows(movePropFormatRow.SectionId, r => r == row ? other : r == other ? row : r, people);
        }

        /// <summary>
        /// Removes the row's prop formats (as DeletePropFormat does) and moves the rows after it one
        /// row up.
        /// </summary>
        public void DeletePropFormatRow(DeletePropFormatRowDTO deletePropFormatRow, PeopleDTO people)
        {
            int sectionId = deletePropFormatRow.SectionId, row = deletePropFormatRow.Row;
            _DeletePropFormats(_Query<PropFormat>().Where(f => f.SectionId == sectionId && f.InRow == row).ToList());
            _RenumberRows(sectionId, r => r > row ? r - 1 : r, people);
        }

        /// <summary>
        /// In every row of every section, moves each prop format (by column) that starts before
        /// column 1 or in the columns an earlier one of the row takes to the first free column after
        /// them, with now as its last update (no person is given), and commits. One message per moved
        /// prop format.
        /// </summary>
        public List<string> FixSectionInColumnConfigurations()
        {
            var messages = new List<string>();
            var now = DateTime.Now;
            foreach (var row in _Query<PropFormat>().Include(f => f.Section).Include(f => f.Prop).ToList().GroupBy(f => new { f.SectionId, f.InRow }))
            {
                int taken = 0;
                foreach (var format in row.OrderBy(f => f.InColumn).ThenBy(f => f.PropFormatId))
                {
                    int column = Math.Max(format.InColumn, taken + 1);
                    if (column != format.InColumn)
                    {
                        messages.Add($"Section '{format.Section.ShortName}' ({format.SectionId}), row {format.InRow}: '{format.ShortName ?? format.Prop.ShortName}' moved from column {format.InColumn} to column {column}.");
                        format.InColumn = column;
                        format.LastUpdatedDateTime = now;
                    }
                    taken = Math.Max(taken, column + format.ColSpan - 1);
                }
            }
            _unitOfWork.SaveChanges();
            return messages;
        }
        #endregion
    }
}
