using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Repeatable grids (GridRepeatable): their columns (GridRepeatableProp, one per prop), the
    /// container props that place a grid in a form (GridRepeatableContainerProperty) and the cell
    /// values an application keeps per container (GridRepeatableValue). The members that save or
    /// delete a whole grid or a value (SaveGridRepeatable, SaveGridRepeatableProps,
    /// DeleteGridRepeatable, DeleteGridRepeatableValue, Add of a grid,
    /// AddExistingRepeatableGridValuesToNewZENDALIXApplication) commit with SaveChanges; the other
    /// entity-level Add, Update, Delete and Remove members only stage their changes.
    /// </summary>
    public class GridRepeatableService : IGridRepeatableService
    {
        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        private readonly ILookupCacheService _lookupCache;

        public GridRepeatableService(IRepoUnitOfWork unitOfWork, IMapper mapper, ILookupCacheService lookupCache)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
            _lookupCache = lookupCache;
        }

        /// <summary>
        /// Does nothing: the unit of work is shared by every service of the request and is disposed
        /// with it by the container.
        /// </summary>
        public void Dispose()
        {
        }

        #region Helpers
        private IGenericRepository<T> _Repository<T>() where T : class => _unitOfWork.GetRepository<T>();

        private IQueryable<T> _Query<T>(Expression<Func<T, bool>> filter = null) where T : class => _Repository<T>().GetAsQueryable(filter);

        /// <summary>
        /// The ids of a comma-separated id string; entries that are not numbers are left out.
        /// </summary>
        internal static List<int> IdList(string ids) =>
            (ids ?? "").Split(',').Select(i => int.TryParse(i.Trim(), out var id) ? id : (int?)null).Where(i => i.HasValue).Select(i => i.Value).ToList();

        /// <summary>
        /// The id string to store for a column: the list form when it holds ids, the string form
        /// otherwise.
        /// </summary>
        private static string _IdString(string ids, List<int> idList) => idList != null && idList.Count > 0 ? string.Join(",", idList) : ids;

        /// <summary>
        /// The sections that place a container prop of the grid (all grids when gridRepeatableId is
        /// null), each with its program's name, by grid.
        /// </summary>
        private ILookup<int, SectionDTO> _Sections(int? gridRepeatableId)
        {
            return _Query<GridRepeatableContainerProperty>(c => gridRepeatableId == null || c.GridRepeatableId == gridRepeatableId)
                .Join(_Query<PropFormat>(), c => c.PropId, f => f.PropId, (c, f) => new
                {
                    c.GridRepeatableId, f.Section.SectionId, f.Section.ShortName, f.Section.Description, f.Section.DisplayOrder,
                    f.Section.ZENDALIXProgramId, ProgramName = f.Section.ZENDALIXProgram.ShortName
                })
                .Distinct().ToList()
                .OrderBy(s => s.ShortName)
                .ToLookup(s => s.GridRepeatableId, s => new SectionDTO
                {
                    SectionId = s.SectionId, ShortName = s.ShortName, Description = s.Description, DisplayOrder = s.DisplayOrder,
                    ZENDALIXProgramId = s.ZENDALIXProgramId, ZENDALIXProgramName = s.ProgramName
                });
        }
        #endregion

        #region Grids
        /// <summary>
        /// The grid with its datagrid configuration and its columns by display order, each column
        /// with its prop (and element type), footer prop and id lists; GridRepeatableContainerPropertyId
        /// is its first container property (0 when no prop places it). Null for an unknown id.
        /// </summary>
        public GridRepeatableDTO GetById(int id)
        {
            var grid = _Repository<GridRepeatable>().GetAsQueryable(g => g.GridRepeatableId == id, null, null, g => g.DatagridConfig,
                g => g.GridRepeatableProps.Select(p => p.Prop.ElementType), g => g.GridRepeatableProps.Select(p => p.FooterProp)).FirstOrDefault();
            if (grid == null) return null;
            var dto = _mapper.Map<GridRepeatableDTO>(grid);
            dto.GridRepeatableProps = dto.GridRepeatableProps.OrderBy(p => p.DisplayOrder).ToList();
            foreach (var column in dto.GridRepeatableProps)
            {
                column.ElementValidationIdList = IdList(column.ElementValidationIds);
                column.ElementClassIdList = IdList(column.ElementClassId);
                column.FooterElementValidationIdList = IdList(column.FooterElementValidationIds);
            }
            dto.GridRepeatableContainerPropertyId = _Query<GridRepeatableContainerProperty>(c => c.GridRepeatableId == id)
                .OrderBy(c => c.GridRepeatableContainerPropertyId).Select(c => c.GridRepeatableContainerPropertyId).FirstOrDefault();
            return dto;
        }

        /// <summary>
        /// The grid with its columns and configuration, as GetById gives it.
        /// </summary>
        public GridRepeatableDTO GetGridRepeatableDataById(int gridRepeatableId) => GetById(gridRepeatableId);

        /// <summary>
        /// Every grid, by title, without its columns.
        /// </summary>
        public List<GridRepeatableDTO> GetAllAsList() => GetAll().ToList();

        /// <summary>
        /// Every grid, without its columns; orderBy and limit are applied in the database.
        /// </summary>
        public IEnumerable<GridRepeatableDTO> GetAll(Func<IQueryable<GridRepeatable>, IOrderedQueryable<GridRepeatable>> orderBy = null, int? limit = null) =>
            _mapper.Map<List<GridRepeatableDTO>>(_Repository<GridRepeatable>().Get(null, orderBy, limit));

        public IEnumerable<GridRepeatableDTO> GetAll() => GetAll(q => q.OrderBy(g => g.GridTitle));

        public IQueryable<GridRepeatableDTO> GetAllAsQueryable() => GetAll().AsQueryable();

        public IQueryable<GridRepeatableDTO> GetAllAsQueryable(Func<IQueryable<GridRepeatable>, IOrderedQueryable<GridRepeatable>> orderBy = null, int? limit = null) =>
            GetAll(orderBy, limit).AsQueryable();

        /// <summary>
        /// Adds the grid, commits and returns it as saved.
        /// </summary>
        public GridRepeatableDTO Add(GridRepeatable entity)
        {
            _Repository<GridRepeatable>().Insert(entity);
            _unitOfWork.SaveChanges();
            _lookupCache.Invalidate<GridRepeatable>();
            return _mapper.Map<GridRepeatableDTO>(entity);
        }

        public void Update(GridRepeatable entity) => _Repository<GridRepeatable>().Update(entity);

        /// <summary>
        /// Every grid by title with its configuration, its number of columns (PropCount) and the
        /// sections that place it; the picker lists are left out.
        /// </summary>
        public GridRepeatableAdminViewModel GetGridRepeatableAdminViewModel()
        {
            var grids = _Repository<GridRepeatable>().GetAsQueryable(null, q => q.OrderBy(g => g.GridTitle), null, g => g.DatagridConfig).ToList();
            var propCounts = _Query<GridRepeatableProp>().GroupBy(p => p.GridRepeatableId).Select(g => new { g.Key, Count = g.Count() }).ToDictionary(c => c.Key, c => c.Count);
            var sections = _Sections(null);
            return new GridRepeatableAdminViewModel
            {
                GridRepeatables = grids.Select(g => new EditGridRepeatableViewModel
                {
                    GridRepeatable = _mapper.Map<GridRepeatableDTO>(g),
                    PropCount = propCounts.TryGetValue(g.GridRepeatableId, out var count) ? count : 0,
                    Sections = sections[g.GridRepeatableId].ToList()
                }).ToList()
            };
        }

        /// <summary>
        /// The grid as GetById gives it (null for 0 or an unknown id, to make a new one), with the
        /// lists the editor picks from: every element validation (named by its type), the active
        /// element classes and every prop (with its element type), by name; PropCount counts the
        /// grid's columns and Sections lists the sections that place it.
        /// </summary>
        public EditGridRepeatableViewModel GetEditGridRepeatableViewModel(int gridRepeatableId)
        {
            var grid = GetById(gridRepeatableId);
            return new EditGridRepeatableViewModel
            {
                GridRepeatable = grid,
                ElementValidations = _Query<ElementValidation>().OrderBy(v => v.ElementValidationType.ShortName).ThenBy(v => v.Parameter)
                    .Select(v => new ElementValidationDTO
                    {
                        ElementValidationId = v.ElementValidationId, ElementValidationTypeId = v.ElementValidationTypeId, Parameter = v.Parameter,
                        ShortName = v.ElementValidationType.ShortName, Description = v.ElementValidationType.Description
                    }).ToList(),
                ElementClasses = _mapper.Map<List<ElementClassDTO>>(_Query<ElementClass>(c => c.Active).OrderBy(c => c.ShortName).ToList()),
                Props = _mapper.Map<List<PropDTO>>(_Repository<Prop>().GetAsQueryable(null, q => q.OrderBy(p => p.ShortName), null, p => p.ElementType).ToList()),
                PropCount = grid?.GridRepeatableProps.Count ?? 0,
                Sections = _Sections(gridRepeatableId)[gridRepeatableId].ToList()
            };
        }

        /// <summary>
        /// Adds the grid when GridRepeatableId is 0, otherwise updates its title and caption, and
        /// commits; with a column list (GridRepeatableProps not null) the columns are then saved as
        /// SaveGridRepeatableProps does. A grid without a title, or with the title of another grid,
        /// is refused with an ArgumentException, as is an unknown id. Returns the grid's id.
        /// </summary>
        public int SaveGridRepeatable(GridRepeatableDTO gridRepeatable, int peopleId)
        {
            if (gridRepeatable == null) throw new ArgumentNullException(nameof(gridRepeatable));
            if (string.IsNullOrWhiteSpace(gridRepeatable.GridTitle)) throw new ArgumentException("A grid needs a title.", nameof(gridRepeatable));
            if (GridRepeatableTitleExists(gridRepeatable.GridTitle, gridRepeatable.GridRepeatableId)) throw new ArgumentException($"Another grid is titled \"{gridRepeatable.GridTitle}\".", nameof(gridRepeatable));

            var now = DateTime.Now;
            var entity = gridRepeatable.GridRepeatableId == 0
                ? _Repository<GridRepeatable>().Insert(new GridRepeatable { CreatedById = peopleId, CreatedDateTime = now })
                : _Repository<GridRepeatable>().GetById(gridRepeatable.GridRepeatableId) ?? throw new ArgumentException("Invalid id");
            entity.GridTitle = gridRepeatable.GridTitle;
            entity.GridCaption = gridRepeatable.GridCaption;
            entity.LastUpdatedById = peopleId;
            entity.LastUpdatedDateTime = now;
            _unitOfWork.SaveChanges();
            _lookupCache.Invalidate<GridRepeatable>();
            gridRepeatable.GridRepeatableId = entity.GridRepeatableId;
            SaveGridRepeatableProps(gridRepeatable, peopleId);
            return entity.GridRepeatableId;
        }

        /// <summary>
        /// Makes the grid's columns those of GridRepeatableProps, matched by prop: a column of a new
        /// prop is added, a stored column whose prop is not listed is removed (the values kept
        /// under it stay), the others take the listed settings. Each id list, when it holds ids,
        /// wins over its string form. Commits; a null list changes nothing, an empty one removes every
        /// column. An unknown grid is refused with an ArgumentException.
        /// </summary>
        public void SaveGridRepeatableProps(GridRepeatableDTO gridRepeatable, int peopleId)
        {
            if (gridRepeatable == null) throw new ArgumentNullException(nameof(gridRepeatable));
            var gridId = gridRepeatable.GridRepeatableId;
            if (!_Query<GridRepeatable>(g => g.GridRepeatableId == gridId).Any()) throw new ArgumentException("Invalid id");
            var columns = gridRepeatable.GridRepeatableProps;
            if (columns == null) return;

            var repository = _Repository<GridRepeatableProp>();
            var stored = repository.GetAsQueryable(p => p.GridRepeatableId == gridId).ToList();
            repository.DeleteRange(stored.Where(s => !columns.Any(c => c.PropId == s.PropId)).ToList());
            var now = DateTime.Now;
            foreach (var column in columns)
            {
                var entity = stored.FirstOrDefault(s => s.PropId == column.PropId)
                    ?? repository.Insert(new GridRepeatableProp { GridRepeatableId = gridId, PropId = column.PropId, CreatedById = peopleId, CreatedDateTime = now });
                entity.DisplayOrder = column.DisplayOrder;
                entity.ColumnHeaderName = column.ColumnHeaderName;
                entity.ColumnWidth = column.ColumnWidth;
                entity.ElementValidationIds = _IdString(column.ElementValidationIds, column.ElementValidationIdList);
                entity.ElementClassId = _IdString(column.ElementClassId, column.ElementClassIdList);
                entity.IsInternalUseOnly = column.IsInternalUseOnly;
                entity.IsDoNotCopy = column.IsDoNotCopy;
                entity.FooterPropId = column.FooterPropId;
                entity.FooterElementValidationIds = _IdString(column.FooterElementValidationIds, column.FooterElementValidationIdList);
                entity.LastUpdatedById = peopleId;
                entity.LastUpdatedDateTime = now;
            }
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Whether another grid than gridRepeatableId has the title; the comparison ignores case,
        /// as the title column does.
        /// </summary>
        public bool GridRepeatableTitleExists(string title, int gridRepeatableId) =>
            _Query<GridRepeatable>(g => g.GridTitle == title && g.GridRepeatableId != gridRepeatableId).Any();

        /// <summary>
        /// Deletes the grid with its columns and its datagrid configuration, and commits. A grid
        /// that a prop still places (a container property) is refused with an
        /// InvalidOperationException naming the prop, as is an unknown id.
        /// </summary>
        public void DeleteGridRepeatable(int gridRepeatableId)
        {
            var grid = _Repository<GridRepeatable>().GetById(gridRepeatableId) ?? throw new InvalidOperationException($"Grid with ID {gridRepeatableId} not found.");
            var usedBy = _Query<GridRepeatableContainerProperty>(c => c.GridRepeatableId == gridRepeatableId).Select(c => c.Prop.ShortName).FirstOrDefault();
            if (usedBy != null) throw new InvalidOperationException($"The grid \"{grid.GridTitle}\" is used by the prop \"{usedBy}\".");
            _Repository<GridRepeatableProp>().DeleteRange(_Query<GridRepeatableProp>(p => p.GridRepeatableId == gridRepeatableId).ToList());
            _Repository<DatagridConfig>().DeleteRange(_Query<DatagridConfig>(c => c.DatagridConfigId == gridRepeatableId).ToList());
            _Repository<GridRepeatable>().Delete(grid);
            _unitOfWork.SaveChanges();
            _lookupCache.Invalidate<GridRepeatable>();
        }
        #endregion

        #region Values of an application
        /// <summary>
        /// Deletes the cell (by GridRepeatableValueId, or when that is 0 by application, prop,
        /// container property and row) with its privileges, and commits; false when there is no
        /// such cell.
        /// </summary>
        public bool DeleteGridRepeatableValue(GridRepeatableValueDTO gridRepeatableValueDTO)
        {
            var v = gridRepeatableValueDTO;
            var entity = v.GridRepeatableValueId > 0
                ? _Repository<GridRepeatableValue>().GetById(v.GridRepeatableValueId)
                : GetGridRepeatableValueByRow(v.ZENDALIXApplicationId, v.PropId, v.GridRepeatableContainerPropertyId, v.Row);
            if (entity == null) return false;
            var valueId = entity.GridRepeatableValueId;
            _Repository<GridRepeatableValuePersonProfilePrivilege>().DeleteRange(_Query<GridRepeatableValuePersonProfilePrivilege>(p => p.GridRepeatableValueId == valueId).ToList());
            _Repository<GridRepeatableValue>().Delete(entity);
            _unitOfWork.SaveChanges();
            return true;
        }

        /// <summary>
        /// The application's cells of the prop under the container property, by row, each with its
        /// privileges (with their short names) and the username of the person who last changed it.
        /// </summary>
        public IEnumerable<GridRepeatableValueDTO> GetGridRepeatablePropValue(int propId, int appId, int gridRepeatbleContainerPropId)
        {
            var values = _Repository<GridRepeatableValue>().GetAsQueryable(v => v.PropId == propId && v.ZENDALIXApplicationId == appId
                    && v.GridRepeatableContainerPropertyId == gridRepeatbleContainerPropId, q => q.OrderBy(v => v.Row), null,
                v => v.GridRepeatableValuePersonProfilePrivileges.Select(p => p.PersonProgramPrivilege)).ToList();
            var peopleIds = values.Select(v => v.LastUpdatedById).Distinct().ToList();
            var usernames = _Query<People>(p => peopleIds.Contains(p.PeopleId)).ToDictionary(p => p.PeopleId, p => p.Username);
            var dtos = _mapper.Map<List<GridRepeatableValueDTO>>(values);
            foreach (var dto in dtos)
            {
                dto.LastUpdatedByUsername = usernames.TryGetValue(dto.LastUpdatedById, out var username) ? username : null;
                dto.GridRepeatableValuePersonProfilePrivileges.ForEach(p => p.PersonProgramPrivilegeShortName = p.PersonProgramPrivilege?.ShortName);
            }
            return dtos;
        }

        /// <summary>
        /// Every cell of the given applications.
        /// </summary>
        public List<GridRepeatableValue> GetGridRepeatableValuesForFiltering(List<ZENDALIXApplicationDTO> apps)
        {
            var appIds = apps.Select(a => a.ZENDALIXApplicationId).ToList();
            return _Query<GridRepeatableValue>(v => appIds.Contains(v.ZENDALIXApplicationId)).ToList();
        }

        /// <summary>
        /// Whether a cell of the application among gridValues contains the search text, ignoring case.
        /// </summary>
        public bool GridRepeatableOfAppContainsSearchString(string searchString, ZENDALIXApplicationDTO app, List<GridRepeatableValue> gridValues) =>
            gridValues.Any(v => v.ZENDALIXApplicationId == app.ZENDALIXApplicationId
                && v.DBValue != null && v.DBValue.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0);

        /// <summary>
        /// Copies the given cells to the new application (same container property, prop, row,
        /// question and value), leaving out the cells the new application already has at that
        /// place and those of columns marked IsDoNotCopy; commits.
        /// </summary>
        public void AddExistingRepeatableGridValuesToNewZENDALIXApplication(List<int> gridValuesToAdd, int accesingPeopleId, int newAppId)
        {
            var now = DateTime.Now;
            var existing = _Query<GridRepeatableValue>(v => v.ZENDALIXApplicationId == newAppId).ToList();
            var doNotCopy = _Query<GridRepeatableProp>(p => p.IsDoNotCopy);
            var sources = _Query<GridRepeatableValue>(v => gridValuesToAdd.Contains(v.GridRepeatableValueId)
                    && !doNotCopy.Any(p => p.GridRepeatableId == v.GridRepeatableContainerProperty.GridRepeatableId && p.PropId == v.PropId))
                .ToList()
                .Where(s => !existing.Any(e => e.GridRepeatableContainerPropertyId == s.GridRepeatableContainerPropertyId && e.PropId == s.PropId && e.Row == s.Row));
            foreach (var source in sources)
            {
                _Repository<GridRepeatableValue>().Insert(new GridRepeatableValue
                {
                    GridRepeatableContainerPropertyId = source.GridRepeatableContainerPropertyId,
                    ZENDALIXApplicationId = newAppId,
                    PropId = source.PropId,
                    Row = source.Row,
                    QuestionId = source.QuestionId,
                    PeopleId = accesingPeopleId,
                    DBValue = source.DBValue,
                    RowVersion = Guid.NewGuid().ToByteArray(),
                    CreatedById = accesingPeopleId,
                    CreatedDateTime = now,
                    LastUpdatedById = accesingPeopleId,
                    LastUpdatedDateTime = now
                });
            }
            _unitOfWork.SaveChanges();
        }
        #endregion

        #region Container properties
        public GridRepeatableContainerProperty GetGridRepeatableContainerPropertyById(int id) => _Repository<GridRepeatableContainerProperty>().GetById(id);

        /// <summary>
        /// The container property of the container prop.
        /// </summary>
        public GridRepeatableContainerProperty GetGridRepeatableContainerPropertyByPropId(int id) => _Query<GridRepeatableContainerProperty>(c => c.PropId == id).FirstOrDefault();

        public List<GridRepeatableContainerProperty> GetAllGridRepeatableContainerPropertyAsList() => GetAllGridRepeatableContainerProperty().ToList();

        public IEnumerable<GridRepeatableContainerProperty> GetAllGridRepeatableContainerProperty(Func<IQueryable<GridRepeatableContainerProperty>, IOrderedQueryable<GridRepeatableContainerProperty>> orderBy = null, int? limit = null) =>
            _Repository<GridRepeatableContainerProperty>().Get(null, orderBy, limit);

        public IEnumerable<GridRepeatableContainerProperty> GetAllGridRepeatableContainerProperty() => GetAllGridRepeatableContainerProperty(q => q.OrderBy(c => c.GridRepeatableContainerPropertyId));

        public IQueryable<GridRepeatableContainerProperty> GetAllGridRepeatableContainerPropertyAsQueryable() => GetAllGridRepeatableContainerPropertyAsQueryable(q => q.OrderBy(c => c.GridRepeatableContainerPropertyId));

        public IQueryable<GridRepeatableContainerProperty> GetAllGridRepeatableContainerPropertyAsQueryable(Func<IQueryable<GridRepeatableContainerProperty>, IOrderedQueryable<GridRepeatableContainerProperty>> orderBy = null, int? limit = null) =>
            _Repository<GridRepeatableContainerProperty>().GetAsQueryable(null, orderBy, limit);

        public GridRepeatableContainerProperty Add(GridRepeatableContainerProperty entity) => _Repository<GridRepeatableContainerProperty>().Insert(entity);

        public void Update(GridRepeatableContainerProperty entity) => _Repository<GridRepeatableContainerProperty>().Update(entity);
        #endregion

        #region Value privileges
        public IQueryable<GridRepeatableValuePersonProfilePrivilege> GetAllGridRepeatableValuePersonProfilePrivilege() => _Query<GridRepeatableValuePersonProfilePrivilege>();

        public GridRepeatableValuePersonProfilePrivilege Add(GridRepeatableValuePersonProfilePrivilege entity) => _Repository<GridRepeatableValuePersonProfilePrivilege>().Insert(entity);

        public void Update(GridRepeatableValuePersonProfilePrivilege entity) => _Repository<GridRepeatableValuePersonProfilePrivilege>().Update(entity);

        public void Delete(GridRepeatableValuePersonProfilePrivilege entity) => _Repository<GridRepeatableValuePersonProfilePrivilege>().Delete(entity);
        #endregion

        #region Columns
        public GridRepeatableProp GetGridRepeatablePropById(int id) => _Repository<GridRepeatableProp>().GetById(id);

        /// <summary>
        /// The first column (by id) of any grid that shows the prop.
        /// </summary>
        public GridRepeatableProp GetGridRepeatablePropByPropId(int propId) =>
            _Query<GridRepeatableProp>(p => p.PropId == propId).OrderBy(p => p.GridRepeatablePropId).FirstOrDefault();

        public GridRepeatableProp GetGridRepeatablePropByPropId(int propId, int gridRepeatableId) =>
            _Query<GridRepeatableProp>(p => p.PropId == propId && p.GridRepeatableId == gridRepeatableId).FirstOrDefault();

        public List<GridRepeatableProp> GetAllGridRepeatablePropAsList() => GetAllGridRepeatableProp().ToList();

        /// <summary>
        /// The grid's columns by display order.
        /// </summary>
        public IQueryable<GridRepeatableProp> GetAllGridRepeatablePropByGridRepeatableId(int gridReatableId) =>
            _Query<GridRepeatableProp>(p => p.GridRepeatableId == gridReatableId).OrderBy(p => p.DisplayOrder);

        public IEnumerable<GridRepeatableProp> GetAllGridRepeatableProp(Func<IQueryable<GridRepeatableProp>, IOrderedQueryable<GridRepeatableProp>> orderBy = null, int? limit = null) =>
            _Repository<GridRepeatableProp>().Get(null, orderBy, limit);

        public IEnumerable<GridRepeatableProp> GetAllGridRepeatableProp() => GetAllGridRepeatableProp(q => q.OrderBy(p => p.GridRepeatableId).ThenBy(p => p.DisplayOrder));

        public IQueryable<GridRepeatableProp> GetAllGridRepeatablePropAsQueryable() => GetAllGridRepeatablePropAsQueryable(q => q.OrderBy(p => p.GridRepeatableId).ThenBy(p => p.DisplayOrder));

        public IQueryable<GridRepeatableProp> GetAllGridRepeatablePropAsQueryable(Func<IQueryable<GridRepeatableProp>, IOrderedQueryable<GridRepeatableProp>> orderBy = null, int? limit = null) =>
            _Repository<GridRepeatableProp>().GetAsQueryable(null, orderBy, limit);

        public GridRepeatableProp Add(GridRepeatableProp entity) => _Repository<GridRepeatableProp>().Insert(entity);

        public void Update(GridRepeatableProp entity) => _Repository<GridRepeatableProp>().Update(entity);

        public void Delete(GridRepeatableProp entity) => _Repository<GridRepeatableProp>().Delete(entity);

        /// <summary>
        /// The same as Delete.
        /// </summary>
        public void Remove(GridRepeatableProp entity) => Delete(entity);
        #endregion

        #region Values
        public GridRepeatableValue GetGridRepeatableValueById(int id) => _Repository<GridRepeatableValue>().GetById(id);

        /// <summary>
        /// The first cell (by id) of the prop, in any grid and application.
        /// </summary>
        public GridRepeatableValue GetGridRepeatableValueByPropId(int propId) =>
            _Query<GridRepeatableValue>(v => v.PropId == propId).OrderBy(v => v.GridRepeatableValueId).FirstOrDefault();

        public GridRepeatableValue GetGridRepeatableValueByRow(int zendalixApplicationId, int propId, int gridRepeatableContainerPropertyId, int row) =>
            _Query<GridRepeatableValue>(v => v.ZENDALIXApplicationId == zendalixApplicationId && v.PropId == propId
                && v.GridRepeatableContainerPropertyId == gridRepeatableContainerPropertyId && v.Row == row).FirstOrDefault();

        public List<GridRepeatableValue> GetAllGridRepeatableValueAsList() => GetAllGridRepeatableValue().ToList();

        public IEnumerable<GridRepeatableValue> GetAllGridRepeatableValue(Func<IQueryable<GridRepeatableValue>, IOrderedQueryable<GridRepeatableValue>> orderBy = null, int? limit = null) =>
            _Repository<GridRepeatableValue>().Get(null, orderBy, limit);

        public IEnumerable<GridRepeatableValue> GetAllGridRepeatableValue() => GetAllGridRepeatableValue(q => q.OrderBy(v => v.GridRepeatableValueId));

        /// <summary>
        /// The application's cells under the container property, by row and prop.
        /// </summary>
        public IQueryable<GridRepeatableValue> GetAllGridRepeatableValue(int zendalixApplicationId, int gridRepeatableContainerPropertyId) =>
            _Query<GridRepeatableValue>(v => v.ZENDALIXApplicationId == zendalixApplicationId && v.GridRepeatableContainerPropertyId == gridRepeatableContainerPropertyId)
                .OrderBy(v => v.Row).ThenBy(v => v.PropId);

        public IQueryable<GridRepeatableValue> GetAllGridRepeatableValueAsQueryable() => GetAllGridRepeatableValueAsQueryable(q => q.OrderBy(v => v.GridRepeatableValueId));

        public IQueryable<GridRepeatableValue> GetAllGridRepeatableValueAsQueryable(Func<IQueryable<GridRepeatableValue>, IOrderedQueryable<GridRepeatableValue>> orderBy = null, int? limit = null) =>
            _Repository<GridRepeatableValue>().GetAsQueryable(null, orderBy, limit);

        public GridRepeatableValue Add(GridRepeatableValue entity) => _Repository<GridRepeatableValue>().Insert(entity);

        public void Update(GridRepeatableValue entity) => _Repository<GridRepeatableValue>().Update(entity);

        public void Delete(GridRepeatableValue entity) => _Repository<GridRepeatableValue>().Delete(entity);

        public void DeleteRange(IEnumerable<GridRepeatableValue> entities) => _Repository<GridRepeatableValue>().DeleteRange(entities);
        #endregion
    }
}
