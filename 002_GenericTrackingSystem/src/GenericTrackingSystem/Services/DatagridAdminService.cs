using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Repository.Model.Datagrid;
using System.Linq;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// The datagrid admin pages: the grids are the repeatable grids of IGridRepeatableService,
    /// shown and saved in the admin page's shapes, with their configuration kept by
    /// IDatagridService.
    /// </summary>
    public class DatagridAdminService : IDatagridAdminService
    {
        private readonly IGridRepeatableService _gridService;
        private readonly IDatagridService _datagridService;

        public DatagridAdminService(IGridRepeatableService gridService, IDatagridService datagridService)
        {
            _gridService = gridService;
            _datagridService = datagridService;
        }

        private static GridRepeatablePropDTO _GridProp(DatagridAdminGridPropDTO column) => new GridRepeatablePropDTO
        {
            PropId = column.PropId, DisplayOrder = column.DisplayOrder, ColumnHeaderName = column.ColumnHeaderName, ColumnWidth = column.ColumnWidth,
            ElementValidationIds = column.ElementValidationIds, ElementValidationIdList = column.ElementValidationIdList,
            ElementClassId = column.ElementClassIds, ElementClassIdList = column.ElementClassIdList,
            IsInternalUseOnly = column.IsInternalUseOnly, IsDoNotCopy = column.IsDoNotCopy, FooterPropId = column.FooterPropId,
            FooterElementValidationIds = column.FooterElementValidationIds, FooterElementValidationIdList = column.FooterElementValidationIdList
        };

        private static GridRepeatableDTO _Grid(DatagridAdminSaveDTO dto) => new GridRepeatableDTO
        {
            GridRepeatableId = dto.GridRepeatableId ?? 0, GridTitle = dto.GridTitle, GridCaption = dto.GridCaption,
            GridRepeatableProps = dto.GridRepeatableProps?.Select(_GridProp).ToList()
        };

        /// <summary>
        /// Every grid by title, with its number of columns, the sections (and programs) that place
        /// it and its configuration (null when it has none).
        /// </summary>
        public DatagridAdminListViewModel GetDatagridAdminListViewModel() => new DatagridAdminListViewModel
        {
            Datagrids = _gridService.GetGridRepeatableAdminViewModel().GridRepeatables.Select(g => new DatagridAdminListItemDTO
            {
                GridRepeatableId = g.GridRepeatable.GridRepeatableId,
                GridTitle = g.GridRepeatable.GridTitle,
                GridCaption = g.GridRepeatable.GridCaption,
                PropCount = g.PropCount,
                Sections = g.Sections.Select(s => new DatagridSectionInfoDTO { SectionId = s.SectionId, SectionName = s.ShortName, ProgramName = s.ZENDALIXProgramName }).ToList(),
                Config = g.GridRepeatable.DatagridConfig
            }).ToList()
        };

        /// <summary>
        /// The grid with its columns by display order (Datagrid and Config null for 0 or an unknown
        /// id, to make a new one), and the props, element validations and active element classes
        /// the editor picks from.
        /// </summary>
        public DatagridAdminEditViewModel GetDatagridEditViewModel(int gridRepeatableId)
        {
            var model = _gridService.GetEditGridRepeatableViewModel(gridRepeatableId);
            var grid = model.GridRepeatable;
            return new DatagridAdminEditViewModel
            {
                Datagrid = grid == null ? null : new DatagridAdminDetailDTO
                {
                    GridRepeatableId = grid.GridRepeatableId,
                    GridTitle = grid.GridTitle,
                    GridCaption = grid.GridCaption,
                    GridRepeatableProps = grid.GridRepeatableProps.Select(c => new DatagridAdminGridPropDTO
                    {
                        PropId = c.PropId, DisplayOrder = c.DisplayOrder, ColumnHeaderName = c.ColumnHeaderName, ColumnWidth = c.ColumnWidth,
                        ElementValidationIds = c.ElementValidationIds, ElementClassIds = c.ElementClassId, IsInternalUseOnly = c.IsInternalUseOnly,
                        IsDoNotCopy = c.IsDoNotCopy, FooterPropId = c.FooterPropId, FooterElementValidationIds = c.FooterElementValidationIds,
                        ElementValidationIdList = c.ElementValidationIdList, ElementClassIdList = c.ElementClassIdList,
                        FooterElementValidationIdList = c.FooterElementValidationIdList
                    }).ToList()
                },
                Props = model.Props.Select(p => new DatagridAdminPropOptionDTO
                {
                    PropId = p.PropId, ShortName = p.ShortName,
                    ElementType = p.ElementType == null ? null : new DatagridAdminElementTypeDTO { ElementTypeId = p.ElementType.ElementTypeId, ShortName = p.ElementType.ShortName }
                }).ToList(),
                ElementValidations = model.ElementValidations.Select(v => new DatagridAdminValidationDTO { ElementValidationId = v.ElementValidationId, ShortName = v.ShortName, Parameter = v.Parameter }).ToList(),
                ElementClasses = model.ElementClasses.Select(c => new DatagridAdminClassDTO { ElementClassId = c.ElementClassId, ShortName = c.ShortName }).ToList(),
                Config = grid?.DatagridConfig
            };
        }

        /// <summary>
        /// Saves the grid (a null GridRepeatableId adds it) and, when the DTO lists columns, its
        /// columns, as IGridRepeatableService.SaveGridRepeatable does, with its refusals; returns
        /// the grid's id.
        /// </summary>
        public int SaveDatagrid(DatagridAdminSaveDTO dto, int peopleId) => _gridService.SaveGridRepeatable(_Grid(dto), peopleId);

        /// <summary>
        /// Makes the grid's columns those the DTO lists, as IGridRepeatableService.SaveGridRepeatableProps
        /// does (an empty list removes them all, an omitted one changes nothing).
        /// </summary>
        public void SaveDatagridProps(DatagridAdminSaveDTO dto, int peopleId) => _gridService.SaveGridRepeatableProps(_Grid(dto), peopleId);

        /// <summary>
        /// Deletes the grid as IGridRepeatableService.DeleteGridRepeatable does: an unknown grid, or
        /// one a prop still places, throws an InvalidOperationException.
        /// </summary>
        public void DeleteDatagrid(int gridRepeatableId) => _gridService.DeleteGridRepeatable(gridRepeatableId);

        public bool DatagridTitleExists(string title, int gridRepeatableId) => _gridService.GridRepeatableTitleExists(title, gridRepeatableId);

        public DatagridConfigDTO GetDatagridConfig(int gridRepeatableId) => _datagridService.GetDatagridConfig(gridRepeatableId);

        public DatagridConfigDTO SaveDatagridConfig(DatagridConfigDTO dto, int peopleId) => _datagridService.SaveDatagridConfig(dto, peopleId);
    }
}
