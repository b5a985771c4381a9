using QuareRio.Repository.Domain;
using QuareRio.Repository.Domain.Enums;
using QuareRio.Repository.Interface;
using AutoMapper;
using GenericTrackingSystem.Repository.Model.Datagrid;
using GenericTrackingSystem.Utilities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// The datagrid of a form (IDatagridService; DataGridService serves the older data grid
    /// collections): its rendering configuration, and the cells an application keeps in it. The
    /// grid's container is named by its container prop (ContainerPropertyId is the PropId of the
    /// GridRepeatableContainerProperty); a column is named by its field, the PropId of its prop as
    /// text. Each saved cell gets a new RowVersion; a save that brings another RowVersion than the
    /// stored one is a conflict. Every member that writes commits with SaveChanges.
    /// </summary>
    public class DatagridService : IDatagridService
    {
        private const string RowKey = "Row";

        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        public DatagridService(IRepoUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        #region Helpers
        private IGenericRepository<T> _Repository<T>() where T : class => _unitOfWork.GetRepository<T>();

        private IQueryable<T> _Query<T>(Expression<Func<T, bool>> filter = null) where T : class => _Repository<T>().GetAsQueryable(filter);

        private static string _Field(int propId) => propId.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Numbers compare as numbers, anything else as text ignoring case.
        /// </summary>
        private static readonly IComparer<string> _ValueOrder = Comparer<string>.Create((a, b) =>
            decimal.TryParse(a, NumberStyles.Any, CultureInfo.InvariantCulture, out var x) && decimal.TryParse(b, NumberStyles.Any, CultureInfo.InvariantCulture, out var y)
                ? x.CompareTo(y) : string.Compare(a, b, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// A privilege (PrivilegeEnum) as a column access level: none or read only is 1 (viewable),
        /// EditableWhileLocked is 3, any other privilege 2 (editable).
        /// </summary>
        private static int _AccessLevel(int privilegeId) =>
            privilegeId <= (int)Constants.PrivilegeEnum.ReadOnly ? 1 : privilegeId == (int)Constants.PrivilegeEnum.EditableWhileLocked ? 3 : 2;

        private GridRepeatableContainerProperty _Container(int containerPropertyId) =>
            _Query<GridRepeatableContainerProperty>(c => c.PropId == containerPropertyId).FirstOrDefault();

        private IQueryable<GridRepeatableValue> _Values(int gridRepeatableContainerPropertyId, int applicationId) =>
            _Query<GridRepeatableValue>(v => v.GridRepeatableContainerPropertyId == gridRepeatableContainerPropertyId && v.ZENDALIXApplicationId == applicationId);

        /// <summary>
        /// Stages the cell's value and commits it: an update when GridRepeatableValueId is set (the
        /// stored cell of that container, application and prop, with the same RowVersion), an
        /// insert otherwise (into a row that has a cell already, at a place still empty). A prop
        /// that is not a column of the grid, an unknown cell or row is NotFound; another RowVersion,
        /// or a cell already stored where an insert was asked, is a Conflict with the stored value;
        /// a failed commit is Failed and leaves nothing staged.
        /// </summary>
        private CellSaveResultDTO _Save(GridRepeatableContainerProperty container, int applicationId, int peopleId, CellUpsertItemDTO cell)
        {
            if (container == null || !_Query<GridRepeatableProp>(p => p.GridRepeatableId == container.GridRepeatableId && p.PropId == cell.PropId).Any())
                return CellSaveResultDTO.NotFound();
            var repository = _Repository<GridRepeatableValue>();
            var now = DateTime.Now;
            GridRepeatableValue entity;
            if (cell.GridRepeatableValueId > 0)
            {
                entity = repository.GetById(cell.GridRepeatableValueId);
                if (entity == null || entity.GridRepeatableContainerPropertyId != container.GridRepeatableContainerPropertyId
                    || entity.ZENDALIXApplicationId != applicationId || entity.PropId != cell.PropId) return CellSaveResultDTO.NotFound();
                if (!(entity.RowVersion ?? new byte[0]).SequenceEqual(cell.RowVersion ?? new byte[0])) return CellSaveResultDTO.Conflict(entity.DBValue, entity.RowVersion, cell.PropId);
            }
            else
            {
                var row = _Values(container.GridRepeatableContainerPropertyId, applicationId).Where(v => v.Row == cell.Row);
                var stored = row.FirstOrDefault(v => v.PropId == cell.PropId);
                if (stored != null) return CellSaveResultDTO.Conflict(stored.DBValue, stored.RowVersion, cell.PropId);
                if (!row.Any()) return CellSaveResultDTO.NotFound();
                entity = repository.Insert(new GridRepeatableValue
                {
                    GridRepeatableContainerPropertyId = container.GridRepeatableContainerPropertyId, ZENDALIXApplicationId = applicationId,
                    PropId = cell.PropId, Row = cell.Row, CreatedById = peopleId, CreatedDateTime = now
                });
            }
            entity.DBValue = cell.DbValue ?? "";
            entity.QuestionId = cell.QuestionId ?? entity.QuestionId;
            entity.PeopleId = peopleId;
            entity.LastUpdatedById = peopleId;
            entity.LastUpdatedDateTime = now;
            entity.RowVersion = Guid.NewGuid().ToByteArray();
            try
            {
                _unitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                repository.Detach(entity);
                return CellSaveResultDTO.Failed(ex.GetBaseException().Message);
            }
            return CellSaveResultDTO.Succeeded(entity.GridRepeatableValueId, entity.RowVersion, cell.PropId);
        }

        /// <summary>
        /// Deletes the application's cells of the rows (with their privileges) and commits; answers
        /// how many of the rows had cells.
        /// </summary>
        private int _DeleteRows(int containerPropertyId, int applicationId, List<int> rowNumbers)
        {
            var container = _Container(containerPropertyId);
            if (container == null || rowNumbers == null || rowNumbers.Count == 0) return 0;
            var values = _Values(container.GridRepeatableContainerPropertyId, applicationId).Where(v => rowNumbers.Contains(v.Row)).ToList();
            var valueIds = values.Select(v => v.GridRepeatableValueId).ToList();
            _Repository<GridRepeatableValuePersonProfilePrivilege>().DeleteRange(_Query<GridRepeatableValuePersonProfilePrivilege>(p => valueIds.Contains(p.GridRepeatableValueId)).ToList());
            _Repository<GridRepeatableValue>().DeleteRange(values);
            _unitOfWork.SaveChanges();
            return values.Select(v => v.Row).Distinct().Count();
        }
        #endregion

        #region Configuration
        /// <summary>
        /// The grid's configuration for rendering: its columns by display order (those marked
        /// IsInternalUseOnly only when isInternal), each with its prop's settings, validations,
        /// element classes, list values (null when the prop has no list), calculation and footer.
        /// A column's access level comes from the privilege accessLevel, or from the profile's
        /// PersonProp for the column's prop in the section when there is one. Null for an unknown grid.
        /// </summary>
        public DatagridGridConfigDTO GetGridConfig(int gridRepeatableId, int accessLevel, bool isInternal, int sectionId = 0, int profileId = 0)
        {
            var grid = _Repository<GridRepeatable>().GetAsQueryable(g => g.GridRepeatableId == gridRepeatableId, null, null,
                g => g.DatagridConfig, g => g.GridRepeatableProps.Select(p => p.Prop.ElementType)).FirstOrDefault();
            if (grid == null) return null;
            var columns = grid.GridRepeatableProps.Where(c => isInternal || !c.IsInternalUseOnly).OrderBy(c => c.DisplayOrder).ToList();
            var propIds = columns.Select(c => c.PropId).Concat(columns.Where(c => c.FooterPropId.HasValue).Select(c => c.FooterPropId.Value)).ToList();
            var validations = _Query<ElementValidation>().Select(v => new DatagridColumnValidationDTO
            {
                ElementValidationId = v.ElementValidationId, ElementValidationTypeId = v.ElementValidationTypeId,
                ValidationType = v.ElementValidationType.ShortName, Parameter = v.Parameter
            }).ToList();
            var classes = _Query<ElementClass>(c => c.Active).ToDictionary(c => c.ElementClassId, c => c.ClassString);
            var icons = _Query<IconClass>().ToList();
            var lists = _Query<PropListValueLU>(l => propIds.Contains(l.PropId)).ToList();
            var listIds = lists.Select(l => l.PropListId).ToList();
            var listValues = _Query<PropListValue>(v => listIds.Contains(v.PropListId) && v.Active).OrderBy(v => v.DisplayOrder).ToList();
            var calcs = _Repository<PropCalc>().GetAsQueryable(c => propIds.Contains(c.PropId) && c.Active, null, null,
                c => c.PropCalcAction, c => c.PropCalcProps, c => c.PropCalcActionValues).ToList();
            var personProps = _Query<PersonProp>(p => p.SectionId == sectionId && p.PersonProfileId == profileId).ToList();
            List<DatagridColumnValidationDTO> Validations(string ids) => validations.Where(v => GridRepeatableService.IdList(ids).Contains(v.ElementValidationId)).ToList();

            return new DatagridGridConfigDTO
            {
                GridRepeatableId = grid.GridRepeatableId,
                GridTitle = grid.GridTitle,
                GridCaption = grid.GridCaption,
                Config = grid.DatagridConfig == null ? null : _mapper.Map<DatagridConfigDTO>(grid.DatagridConfig),
                Columns = columns.Select(c =>
                {
                    var prop = c.Prop;
                    var list = lists.FirstOrDefault(l => l.PropId == c.PropId);
                    var calc = calcs.FirstOrDefault(k => k.PropId == c.PropId);
                    var footerCalc = calcs.FirstOrDefault(k => k.PropId == c.FooterPropId);
                    var level = _AccessLevel(personProps.FirstOrDefault(p => p.PropId == c.PropId)?.PersonProgramPrivilegeId ?? accessLevel);
                    return new DatagridColumnConfigDTO
                    {
                        PropId = c.PropId,
                        Field = _Field(c.PropId),
                        HeaderName = string.IsNullOrEmpty(c.ColumnHeaderName) ? prop.ShortName : c.ColumnHeaderName,
                        ElementTypeId = prop.ElementTypeID,
                        ElementTypeShortName = prop.ElementType?.ShortName,
                        DisplayOrder = c.DisplayOrder,
                        ColumnWidth = c.ColumnWidth,
                        Editable = level >= 2,
                        IsInternalUseOnly = c.IsInternalUseOnly,
                        IsDoNotCopy = c.IsDoNotCopy,
                        Validations = Validations(c.ElementValidationIds),
                        ElementClasses = GridRepeatableService.IdList(c.ElementClassId).Where(classes.ContainsKey).Select(id => classes[id]).ToList(),
                        Footer = c.FooterPropId == null ? null : new DatagridColumnFooterDTO
                        {
                            FooterPropId = c.FooterPropId.Value,
                            PropCalcFormula = footerCalc?.PropCalcActionValues.FirstOrDefault()?.Value,
                            PropCalcActionName = footerCalc?.PropCalcAction?.FunctionCall,
                            PropCalcPropIds = footerCalc?.PropCalcProps.Select(p => p.PropId).ToList() ?? new List<int>(),
                            Validations = Validations(c.FooterElementValidationIds)
                        },
                        ListValues = list == null ? null : listValues.Where(v => v.PropListId == list.PropListId)
                            .Select(v => new DatagridListValueDTO { Value = v.DBValue, Text = v.DisplayValue }).ToList(),
                        DataTypeId = prop.DataTypeId,
                        Required = prop.Required,
                        PlaceHolder = prop.PlaceHolder,
                        DefaultValue = prop.DefaultValue,
                        PropCalcPropIds = calc?.PropCalcProps.Select(p => p.PropId).ToList() ?? new List<int>(),
                        PropCalcActionValue = calc?.PropCalcActionValues.FirstOrDefault()?.Value,
                        Description = prop.Description,
                        ShortName = prop.ShortName,
                        IsMultiValue = prop.IsMultiValue,
                        ListOrientation = list?.ListOrientation,
                        IconClass = icons.FirstOrDefault(i => _Field(i.IconClassId) == prop.IconClassId)?.ClassString,
                        IconAlignment = prop.IconAlignment,
                        AccessLevel = level,
                        EditableWhileLocked = level == 3
                    };
                }).ToList()
            };
        }

        /// <summary>
        /// The grid's configuration; null when it has none.
        /// </summary>
        public DatagridConfigDTO GetDatagridConfig(int gridRepeatableId)
        {
            var config = _Repository<DatagridConfig>().GetById(gridRepeatableId);
            return config == null ? null : _mapper.Map<DatagridConfigDTO>(config);
        }

        /// <summary>
        /// Adds the configuration of the grid GridRepeatableId (under the grid's own id) or updates
        /// it, commits and returns it as saved. SaveMode and AddRowMode are stored as given. An
        /// unknown grid is refused with an ArgumentException.
        /// </summary>
        public DatagridConfigDTO SaveDatagridConfig(DatagridConfigDTO dto, int peopleId)
        {
            var gridId = dto.GridRepeatableId;
            if (!_Query<GridRepeatable>(g => g.GridRepeatableId == gridId).Any()) throw new ArgumentException("Invalid grid id");
            var now = DateTime.Now;
            var entity = _Repository<DatagridConfig>().GetById(gridId)
                ?? _Repository<DatagridConfig>().Insert(new DatagridConfig { DatagridConfigId = gridId, GridRepeatableId = gridId, CreatedById = peopleId, CreatedDateTime = now });
            entity.SaveMode = (SaveMode)dto.SaveMode;
            entity.AddRowMode = (AddRowMode)dto.AddRowMode;
            entity.PageSize = dto.PageSize;
            entity.EnableSearch = dto.EnableSearch;
            entity.EnableColumnFilters = dto.EnableColumnFilters;
            entity.EnableSorting = dto.EnableSorting;
            entity.LastUpdatedById = peopleId;
            entity.LastUpdatedDateTime = now;
            _unitOfWork.SaveChanges();
            return _mapper.Map<DatagridConfigDTO>(entity);
        }
        #endregion

        #region Values
        /// <summary>
        /// One page of the application's rows in the grid, by row number unless ordered: each row
        /// holds its number under "Row" and a DatagridCellDTO under each column's field. The search
        /// value keeps the rows with a cell of a searchable column containing it, each column's own
        /// search value the rows whose cell of that column contains it (both ignoring case); Order
        /// sorts by the cells of orderable columns (numbers as numbers). Start and Length page the
        /// result (Length 0 or less: every row). An unknown container answers with Error set.
        /// </summary>
        public DataTablesResponseDTO GetPagedValues(DataTablesRequestDTO request)
        {
            var response = new DataTablesResponseDTO { Draw = request.Draw };
            var container = _Container(request.ContainerPropertyId);
            if (container == null)
            {
                response.Error = "The grid container was not found.";
                return response;
            }
            var rows = _Values(container.GridRepeatableContainerPropertyId, request.ApplicationId).ToList()
                .GroupBy(v => v.Row).OrderBy(r => r.Key)
                .Select(r => (Row: r.Key, Cells: r.GroupBy(v => _Field(v.PropId)).ToDictionary(c => c.Key, c => c.First()))).ToList();
            var columns = request.Columns ?? new List<DataTablesColumn>();
            string Value((int Row, Dictionary<string, GridRepeatableValue> Cells) r, string field) => field != null && r.Cells.TryGetValue(field, out var cell) ? cell.DBValue : null;
            bool Contains(string value, string search) => value != null && value.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;

            var filtered = rows.AsEnumerable();
            var search = request.Search?.Value;
            if (!string.IsNullOrEmpty(search))
            {
                var searchable = columns.Where(c => c.Searchable).Select(c => c.Data).ToList();
                filtered = filtered.Where(r => r.Cells.Any(c => (columns.Count == 0 || searchable.Contains(c.Key)) && Contains(c.Value.DBValue, search)));
            }
            foreach (var column in columns.Where(c => !string.IsNullOrEmpty(c.Search?.Value)))
                filtered = filtered.Where(r => Contains(Value(r, column.Data), column.Search.Value));
            IOrderedEnumerable<(int Row, Dictionary<string, GridRepeatableValue> Cells)> ordered = null;
            foreach (var order in request.Order ?? new List<DataTablesOrder>())
            {
                var column = columns.ElementAtOrDefault(order.Column);
                if (column == null || !column.Orderable) continue;
                Func<(int Row, Dictionary<string, GridRepeatableValue> Cells), string> key = r => Value(r, column.Data);
                var descending = string.Equals(order.Dir, "desc", StringComparison.OrdinalIgnoreCase);
                ordered = ordered == null
                    ? (descending ? filtered.OrderByDescending(key, _ValueOrder) : filtered.OrderBy(key, _ValueOrder))
                    : (descending ? ordered.ThenByDescending(key, _ValueOrder) : ordered.ThenBy(key, _ValueOrder));
            }
            var result = (ordered ?? filtered).ToList();

            response.RecordsTotal = rows.Count;
            response.RecordsFiltered = result.Count;
            response.Data = result.Skip(Math.Max(request.Start, 0)).Take(request.Length > 0 ? request.Length : result.Count)
                .Select(r =>
                {
                    var data = new Dictionary<string, object> { [RowKey] = r.Row };
                    foreach (var cell in r.Cells)
                        data[cell.Key] = new DatagridCellDTO { GridRepeatableValueId = cell.Value.GridRepeatableValueId, DbValue = cell.Value.DBValue, RowVersion = cell.Value.RowVersion };
                    return data;
                }).ToList();
            return response;
        }

        /// <summary>
        /// The distinct non-empty values of the column (fieldKey, its prop's id) among the
        /// application's cells in the grid, in order; empty for an unknown container or field.
        /// </summary>
        public List<string> GetDistinctColumnValues(int containerPropertyId, int applicationId, string fieldKey)
        {
            var container = _Container(containerPropertyId);
            if (container == null || !int.TryParse(fieldKey, NumberStyles.Integer, CultureInfo.InvariantCulture, out var propId)) return new List<string>();
            return _Values(container.GridRepeatableContainerPropertyId, applicationId).Where(v => v.PropId == propId && v.DBValue != "")
                .Select(v => v.DBValue).Distinct().ToList().OrderBy(v => v, _ValueOrder).ToList();
        }

        /// <summary>
        /// Saves one cell, as described for the class: Succeeded with the cell's id and new
        /// RowVersion, NotFound, Conflict (with the stored value and RowVersion) or Failed.
        /// </summary>
        public CellSaveResultDTO UpsertCellValue(CellSaveDTO dto) =>
            _Save(_Container(dto.ContainerPropertyId), dto.ApplicationId, dto.PeopleId, new CellUpsertItemDTO
            {
                GridRepeatableValueId = dto.GridRepeatableValueId, PropId = dto.PropId, Row = dto.Row,
                DbValue = dto.DbValue, RowVersion = dto.RowVersion, QuestionId = dto.QuestionId
            });

        /// <summary>
        /// Saves each cell into the row dto.Row (the cells' own Row is not read), one after
        /// another: a cell refused or in conflict leaves the others saved. Success when every cell
        /// saved; HasConflicts when one was in conflict.
        /// </summary>
        public RowSaveResultDTO UpsertRowValues(RowSaveDTO dto)
        {
            var container = _Container(dto.ContainerPropertyId);
            var cells = dto.Cells.Select(c => { c.Row = dto.Row; return _Save(container, dto.ApplicationId, dto.PeopleId, c); }).ToList();
            return new RowSaveResultDTO
            {
                Cells = cells,
                Success = cells.All(c => c.Success),
                HasConflicts = cells.Any(c => c.IsConflict),
                ErrorMessage = cells.FirstOrDefault(c => !c.Success && !c.IsConflict)?.ErrorMessage
            };
        }

        /// <summary>
        /// Saves each upsert (into its own row) as UpsertCellValue does, then deletes the rows of
        /// DeleteRows; DeletedRowCount counts the deleted rows that had cells.
        /// </summary>
        public BatchSaveResultDTO BulkUpsertValues(BatchSaveDTO dto)
        {
            var container = _Container(dto.ContainerPropertyId);
            var cells = dto.Upserts.Select(c => _Save(container, dto.ApplicationId, dto.PeopleId, c)).ToList();
            return new BatchSaveResultDTO
            {
                Cells = cells,
                Success = cells.All(c => c.Success),
                HasConflicts = cells.Any(c => c.IsConflict),
                ErrorMessage = cells.FirstOrDefault(c => !c.Success && !c.IsConflict)?.ErrorMessage,
                DeletedRowCount = _DeleteRows(dto.ContainerPropertyId, dto.ApplicationId, dto.DeleteRows)
            };
        }

        /// <summary>
        /// Deletes the application's cells in the rows (rows without cells are passed over); the
        /// other rows keep their numbers.
        /// </summary>
        public void DeleteRows(int containerPropertyId, int applicationId, List<int> rowNumbers) => _DeleteRows(containerPropertyId, applicationId, rowNumbers);

        /// <summary>
        /// Adds a row after the application's last row in the grid, with a cell for every column:
        /// the given value, or the column prop's default value (empty when none). Refused (Success
        /// false, nothing saved) for an unknown container, and with a field error for each given
        /// cell whose prop is not a column of the grid and each required column left empty.
        /// </summary>
        public CreateRowResultDTO CreateRow(CreateRowDTO dto)
        {
            var result = new CreateRowResultDTO();
            var container = _Container(dto.ContainerPropertyId);
            if (container == null)
            {
                result.ErrorMessage = "The grid container was not found.";
                return result;
            }
            var columns = _Query<GridRepeatableProp>(p => p.GridRepeatableId == container.GridRepeatableId).Select(p => p.Prop).ToList();
            var values = columns.ToDictionary(p => p.PropId, p => dto.Cells.FirstOrDefault(c => c.PropId == p.PropId)?.DbValue ?? p.DefaultValue ?? "");
            foreach (var cell in dto.Cells.Where(c => !values.ContainsKey(c.PropId)))
                result.FieldErrors[_Field(cell.PropId)] = "Not a column of this grid.";
            foreach (var column in columns.Where(p => p.Required && string.IsNullOrWhiteSpace(values[p.PropId])))
                result.FieldErrors[_Field(column.PropId)] = $"{column.ShortName} is required.";
            if (result.FieldErrors.Count > 0)
            {
                result.ErrorMessage = "The row has fields in error.";
                return result;
            }

            var now = DateTime.Now;
            result.AssignedRowNumber = (_Values(container.GridRepeatableContainerPropertyId, dto.ApplicationId).Max(v => (int?)v.Row) ?? 0) + 1;
            var entities = columns.Select(p => _Repository<GridRepeatableValue>().Insert(new GridRepeatableValue
            {
                GridRepeatableContainerPropertyId = container.GridRepeatableContainerPropertyId, ZENDALIXApplicationId = dto.ApplicationId,
                PropId = p.PropId, Row = result.AssignedRowNumber, QuestionId = dto.Cells.FirstOrDefault(c => c.PropId == p.PropId)?.QuestionId,
                PeopleId = dto.PeopleId, DBValue = values[p.PropId], RowVersion = Guid.NewGuid().ToByteArray(),
                CreatedById = dto.PeopleId, CreatedDateTime = now, LastUpdatedById = dto.PeopleId, LastUpdatedDateTime = now
            })).ToList();
            _unitOfWork.SaveChanges();
            result.Cells = entities.Select(e => CellSaveResultDTO.Succeeded(e.GridRepeatableValueId, e.RowVersion, e.PropId)).ToList();
            result.Success = true;
            return result;
        }
        #endregion
    }
}
