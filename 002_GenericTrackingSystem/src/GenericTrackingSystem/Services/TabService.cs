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
    /// Tabs and their tab props, which place props on the tab's grid by row, column and span
    /// (PropService.GridColumnCount columns a row), as prop formats do on a section; a prop of
    /// element type Tab shows a tab (TabContainerProperty), and an application holds tab details,
    /// the tabs it has opened on such a prop. Every member that changes rows commits with
    /// SaveChanges.
    /// </summary>
    public class TabService : ITabService
    {
        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        private readonly IPropService _propService;

        public TabService(IRepoUnitOfWork unitOfWork, IMapper mapper, IPropService propService)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
            _propService = propService;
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

        /// <summary>
        /// The tab's tab props, each with its prop and the prop's element type.
        /// </summary>
        private List<TabProp> _GetTabProps(int tabId)
        {
            return _Query<TabProp>().Include(t => t.Prop.ElementType).Where(t => t.TabId == tabId).ToList();
        }

        private static PropConfigModel _GetPropConfig(TabProp tabProp)
        {
            return new PropConfigModel
            {
                Id = tabProp.TabPropId,
                TabId = tabProp.TabId,
                PropId = tabProp.PropId,
                PropShortName = tabProp.Prop?.ShortName,
                InRow = tabProp.InRow,
                InColumn = tabProp.InColumn,
                ColSpan = tabProp.ColumnSpan,
                ElementValidationIds = tabProp.ElementValidationIds,
                AlignmentOnScreen = tabProp.AlignmentOnScreen,
                ElementClassId = tabProp.ElementClassIds,
                IconClassId = tabProp.IconClassId?.ToString(),
                IconAlignment = tabProp.IconAlignment,
                ShortName = tabProp.Title,
                Description = tabProp.Description,
                Required = tabProp.Required,
                PlaceHolder = tabProp.Placeholder,
                ElementTypeId = tabProp.Prop?.ElementTypeID,
                ElementTypeName = tabProp.Prop?.ElementType?.ShortName
            };
        }

        /// <summary>
        /// Gives each tab prop of the tab the row newRow makes of its row, and commits.
        /// </summary>
        private void _RenumberRows(int tabId, Func<int, int> newRow)
        {
            foreach (var tabProp in _Query<TabProp>().Where(t => t.TabId == tabId).ToList())
                tabProp.InRow = newRow(tabProp.InRow);
            _unitOfWork.SaveChanges();
        }

        private static GenericResponse _Refused(string message)
        {
            return new GenericResponse { Success = false, Message = message };
        }

        /// <summary>
        /// The application's tab detail of the DTO's id; null when there is none.
        /// </summary>
        private TabDetail _GetTabDetail(TabDetailDTO tabDetail)
        {
            return _Query<TabDetail>().FirstOrDefault(t => t.TabDetailId == tabDetail.TabDetailId && t.ZENDALIXApplicationId == tabDetail.ZENDALIXApplicationId);
        }
        #endregion

        #region Reads
        public IQueryable<TabDetailDTO> GetAllTabDetailAsQueryable()
        {
            return GetAllTabDetailAsQueryable(q => q.OrderBy(t => t.TabDetailId));
        }

        /// <summary>
        /// Every tab detail; orderBy and limit are applied in the database, anything the caller adds
        /// runs in memory.
        /// </summary>
        public IQueryable<TabDetailDTO> GetAllTabDetailAsQueryable(Func<IQueryable<TabDetail>, IOrderedQueryable<TabDetail>> orderBy = null, int? limit = null)
        {
            return _mapper.Map<List<TabDetailDTO>>(_unitOfWork.GetRepository<TabDetail>().GetAsQueryable(null, orderBy, limit).ToList()).AsQueryable();
        }

        /// <summary>
        /// Every tab, without its tab props; orderBy and limit are applied in the database, anything
        /// the caller adds runs in memory.
        /// </summary>
        public IQueryable<TabDTO> GetAllTabsAsQueryable(Func<IQueryable<Tab>, IOrderedQueryable<Tab>> orderBy = null, int? limit = null)
        {
            return _mapper.Map<List<TabDTO>>(_unitOfWork.GetRepository<Tab>().GetAsNoTracking(null, orderBy, limit).ToList()).AsQueryable();
        }

        public IQueryable<TabDTO> GetAllTabsAsQueryable()
        {
            return GetAllTabsAsQueryable(q => q.OrderBy(t => t.TabMainTitle));
        }

        /// <summary>
        /// Every link between a tab and a prop showing it; anything the caller adds runs in memory.
        /// </summary>
        public IQueryable<TabContainerPropertyDTO> GetAllTabContainerPropertiesAsQueryable()
        {
            return _mapper.Map<List<TabContainerPropertyDTO>>(_Query<TabContainerProperty>().OrderBy(t => t.TabContainerPropertyId).ToList()).AsQueryable();
        }

        public List<TabContainerPropertyDTO> GetTabContainerPropertiesByIds(List<int> tabContainerPropertyIds)
        {
            return _mapper.Map<List<TabContainerPropertyDTO>>(_Query<TabContainerProperty>().Where(t => tabContainerPropertyIds.Contains(t.TabContainerPropertyId)).ToList());
        }

        /// <summary>
        /// Every tab prop with its prop (so its title, description, placeholder and required flag
        /// fall back to the prop's); orderBy and limit are applied in the database, anything the
        /// caller adds runs in memory.
        /// </summary>
        public IQueryable<TabPropDTO> GetAllTabPropsAsQueryable(Func<IQueryable<TabProp>, IOrderedQueryable<TabProp>> orderBy = null, int? limit = null)
        {
            return _mapper.Map<List<TabPropDTO>>(_unitOfWork.GetRepository<TabProp>().GetAsQueryable(null, orderBy, limit, t => t.Prop).ToList()).AsQueryable();
        }

        public IQueryable<TabPropDTO> GetAllTabPropsAsQueryable()
        {
            return GetAllTabPropsAsQueryable(q => q.OrderBy(t => t.TabId).ThenBy(t => t.InRow).ThenBy(t => t.InColumn));
        }
        #endregion

        #region Tab details
        /// <summary>
        /// Adds the tab detail to the application's prop and commits; a DisplayOrder of 0 puts it
        /// after the application's other tab details on the prop.
        /// </summary>
        public TabDetailDTO SaveTabDetail(TabDetailDTO tabDetail)
        {
            int appId = tabDetail.ZENDALIXApplicationId, propId = tabDetail.PropId;
            var entity = _unitOfWork.GetRepository<TabDetail>().Insert(new TabDetail
            {
                Title = tabDetail.Title,
                PropId = propId,
                ZENDALIXApplicationId = appId,
                DisplayOrder = tabDetail.DisplayOrder > 0 ? tabDetail.DisplayOrder
                    : _Query<TabDetail>().Where(t => t.ZENDALIXApplicationId == appId && t.PropId == propId).Select(t => (int?)t.DisplayOrder).Max() + 1 ?? 1
            });
            _unitOfWork.SaveChanges();
            return _mapper.Map<TabDetailDTO>(entity);
        }

        /// <summary>
        /// Retitles the application's tab detail (and reorders it when DisplayOrder is given) and
        /// commits. A tab detail the application does not hold throws.
        /// </summary>
        public TabDetailDTO UpdateTabDetail(TabDetailDTO tabDetail)
        {
            var entity = _GetTabDetail(tabDetail)
                ?? throw new ArgumentException($"Application {tabDetail.ZENDALIXApplicationId} holds no tab detail {tabDetail.TabDetailId}.", nameof(tabDetail));
            entity.Title = tabDetail.Title;
            if (tabDetail.DisplayOrder > 0)
                entity.DisplayOrder = tabDetail.DisplayOrder;
            _unitOfWork.SaveChanges();
            return _mapper.Map<TabDetailDTO>(entity);
        }

        /// <summary>
        /// Removes the application's tab detail with the values entered on it (each recorded as a
        /// "Delete" audit entry by the person) and its question group formats, and commits; false
        /// when the application holds no such tab detail.
        /// </summary>
        public bool DeleteTabDetail(TabDetailDTO tabDetail, int peopleId)
        {
            var entity = _GetTabDetail(tabDetail);
            if (entity == null) return false;
            int tabDetailId = entity.TabDetailId;
            var values = _Query<PropValue>().Where(v => v.TabDetailId == tabDetailId).ToList();
            var valueIds = values.Select(v => v.PropValueId).ToList();
            _DeleteWhere<PropValuePersonProfilePrivilege>(p => valueIds.Contains(p.PropValueId));
            foreach (var value in values)
            {
                value.LastUpdatedById = peopleId;
                _propService.Delete(value, true);
            }
            _DeleteWhere<QuestionGroupFormat>(f => f.TabDetailId == tabDetailId);
            _unitOfWork.GetRepository<TabDetail>().Delete(entity);
            _unitOfWork.SaveChanges();
            return true;
        }
        #endregion

        #region Tabs
        /// <summary>
        /// Every tab by main title with its tab props (each with its prop) and the program of the
        /// first section placing a prop that shows it; a tab without tab props can be deleted.
        /// </summary>
        public TabAdminViewModel GetTabAdminViewModel(int peopleId)
        {
            var tabProps = GetAllTabPropsAsQueryable().ToList();
            var programs = _Query<TabContainerProperty>()
                .Join(_Query<PropFormat>(), c => c.PropId, f => f.PropId, (c, f) => new { c.TabId, f.PropFormatId, ProgramName = f.Section.ZENDALIXProgram.ShortName })
                .OrderBy(p => p.PropFormatId).ToList();
            return new TabAdminViewModel
            {
                Tabs = GetAllTabsAsQueryable().ToList().Select(t => new TabViewModel
                {
                    TabId = t.TabId,
                    TabMainTitle = t.TabMainTitle,
                    TabDescription = t.TabDescription,
                    TabProps = tabProps.Where(p => p.TabId == t.TabId).ToList(),
                    ProgramName = programs.FirstOrDefault(p => p.TabId == t.TabId)?.ProgramName
                }).ToList()
            };
        }

        /// <summary>
        /// Adds the tab when TabId is 0, else updates the stored one's title and description, and
        /// commits. An unknown id throws.
        /// </summary>
        public TabDTO SaveUpdateTab(TabDTO tab, int peopleId)
        {
            if (tab == null) throw new ArgumentNullException(nameof(tab));
            var repository = _unitOfWork.GetRepository<Tab>();
            var entity = tab.TabId == 0
                ? repository.Insert(new Tab())
                : repository.GetById(tab.TabId) ?? throw new ArgumentException($"Tab {tab.TabId} does not exist.", nameof(tab));
            entity.TabMainTitle = tab.TabMainTitle;
            entity.TabDescription = tab.TabDescription;
            _unitOfWork.SaveChanges();
            return _mapper.Map<TabDTO>(entity);
        }

        /// <summary>
        /// Removes the tab with its links to the props showing it (the props stay) and commits;
        /// false, with nothing removed, for an unknown tab or one that still has tab props
        /// (CanDelete false).
        /// </summary>
        public bool DeleteTab(int tabId, PeopleDTO people)
        {
            var entity = _unitOfWork.GetRepository<Tab>().GetById(tabId);
            if (entity == null || _Query<TabProp>().Any(t => t.TabId == tabId)) return false;
            _DeleteWhere<TabContainerProperty>(t => t.TabId == tabId);
            _unitOfWork.GetRepository<Tab>().Delete(entity);
            _unitOfWork.SaveChanges();
            return true;
        }
        #endregion

        #region Tab props
        /// <summary>
        /// Removes the tab prop (the prop stays) and commits; false for an unknown id.
        /// </summary>
        public bool DeleteTabProp(int tabPropId)
        {
            var entity = _unitOfWork.GetRepository<TabProp>().GetById(tabPropId);
            if (entity == null) return false;
            _unitOfWork.GetRepository<TabProp>().Delete(entity);
            _unitOfWork.SaveChanges();
            return true;
        }

        /// <summary>
        /// The tab's grid of tab props (see PropService.GetPropConfigAdminModel), named after the
        /// tab's main title; an unknown tab throws.
        /// </summary>
        public PropConfigAdminModel GetTabPropConfigViewModel(int tabId)
        {
            var tab = _unitOfWork.GetRepository<Tab>().GetById(tabId)
                ?? throw new ArgumentException($"Tab {tabId} does not exist.", nameof(tabId));
            return _propService.GetPropConfigAdminModel(tab.TabMainTitle, _GetTabProps(tabId).Select(_GetPropConfig).ToList());
        }

        /// <summary>
        /// The edit view of a tab prop (see PropService.GetEditPropConfigViewModel); an explicit
        /// elementTypeId wins over its prop's. With no tabPropId, a new tab prop of the element type,
        /// bound to no tab or prop yet, in row 1 across the whole row. Tabs hold no person props, so
        /// PersonProps stays empty. An unknown tabPropId throws.
        /// </summary>
        public EditPropConfigViewModel GetEditTabPropViewModel(int? tabPropId, int? elementTypeId)
        {
            PropConfigModel config;
            if (tabPropId.HasValue)
            {
                var tabProp = _Query<TabProp>().Include(t => t.Prop.ElementType).FirstOrDefault(t => t.TabPropId == tabPropId)
                    ?? throw new ArgumentException($"Tab prop {tabPropId} does not exist.", nameof(tabPropId));
                config = _GetPropConfig(tabProp);
                config.ElementTypeId = elementTypeId ?? config.ElementTypeId;
            }
            else
            {
                config = new PropConfigModel { ElementTypeId = elementTypeId, InRow = 1, InColumn = 1, ColSpan = PropService.GridColumnCount };
            }
            return _propService.GetEditPropConfigViewModel(config);
        }

        /// <summary>
        /// Adds the tab prop (Id 0) or updates the tab's tab prop Id, placing the prop PropId at
        /// InRow, InColumn and ColSpan with the DTO's title (ShortName), description, required flag,
        /// placeholder, element classes and validations, alignment and icon; the DTO's other flags
        /// and person props have no place on a tab. Refused, with Success false and the reason, when
        /// the tab or the prop does not exist, Id is no tab prop of the tab, the row is below 1, or
        /// the place has a configuration issue (see PropService.GetPropConfigRows). Any other
        /// failure is returned the same way with the innermost exception's message.
        /// </summary>
        public GenericResponse SaveUpdateTabProp(SavePropConfigDTO savePropConfig, int peopleId)
        {
            try
            {
                int tabId = savePropConfig.TabId ?? 0;
                if (_unitOfWork.GetRepository<Tab>().GetById(tabId) == null)
                    return _Refused($"Tab {savePropConfig.TabId} does not exist.");
                var prop = _propService.GetById(savePropConfig.PropId);
                if (prop == null)
                    return _Refused($"Choose the prop to place: prop {savePropConfig.PropId} does not exist.");
                var entity = savePropConfig.Id == 0 ? new TabProp { TabId = tabId } : _unitOfWork.GetRepository<TabProp>().GetById(savePropConfig.Id);
                if (entity == null || entity.TabId != tabId)
                    return _Refused($"Tab prop {savePropConfig.Id} is not in tab {tabId}.");
                if (savePropConfig.InRow < 1)
                    return _Refused($"Row {savePropConfig.InRow} is before row 1.");
                var place = new PropConfigModel { Id = savePropConfig.Id, InRow = savePropConfig.InRow, InColumn = savePropConfig.InColumn, ColSpan = savePropConfig.ColSpan };
                PropService.GetPropConfigRows(_GetTabProps(tabId).Where(t => t.TabPropId != savePropConfig.Id).Select(_GetPropConfig).Concat(new[] { place }).ToList());
                if (place.ConfigurationIssues.Any())
                    return _Refused(string.Join(" ", place.ConfigurationIssues));

                entity.PropId = prop.PropId;
                entity.InRow = savePropConfig.InRow;
                entity.InColumn = savePropConfig.InColumn;
                entity.ColumnSpan = savePropConfig.ColSpan;
                entity.Title = savePropConfig.ShortName;
                entity.Description = savePropConfig.Description;
                entity.Required = savePropConfig.Required;
                entity.Placeholder = savePropConfig.PlaceHolder;
                entity.ElementClassIds = savePropConfig.ElementClassId;
                entity.ElementValidationIds = savePropConfig.ElementValidationIds;
                entity.AlignmentOnScreen = savePropConfig.AlignmentOnScreen;
                entity.IconClassId = int.TryParse(savePropConfig.IconClassId, out var iconClassId) ? iconClassId : (int?)null;
                entity.IconAlignment = savePropConfig.IconAlignment;
                if (savePropConfig.Id == 0)
                    _unitOfWork.GetRepository<TabProp>().Insert(entity);
                _unitOfWork.SaveChanges();
                return new GenericResponse { Success = true };
            }
            catch (Exception ex)
            {
                return _Refused(ex.GetBaseException().Message);
            }
        }

        /// <summary>
        /// Opens an empty row after RowBefore, or else at RowAfter (row 1 when both are null): the
        /// tab props from that row on move one row down.
        /// </summary>
        public void InsertTabRow(InsertTabRowDTO insertTabRow, PeopleDTO people)
        {
            int row = insertTabRow.RowBefore + 1 ?? insertTabRow.RowAfter ?? 1;
            _RenumberRows(insertTabRow.TabId, r => r >= row ? r + 1 : r);
        }

        /// <summary>
        /// Swaps the row with the one above (Up) or below it. Nothing moves when there is no row
        /// above, or no tab prop in the later of the two rows (the last row does not move down).
        /// </summary>
        public void MoveTabRow(MoveTabRowDTO moveTabRow, PeopleDTO people)
        {
            int row = moveTabRow.Row, other = moveTabRow.Up ? row - 1 : row + 1, later = Math.Max(row, other);
            if (other < 1 || !_Query<TabProp>().Any(t => t.TabId == moveTabRow.TabId && t.InRow >= later))
                return;
            _RenumberRows(moveTabRow.TabId, r => r == row ? other : r == other ? row : r);
        }

        /// <summary>
        /// Removes the row's tab props and moves the rows after it one row up.
        /// </summary>
        public void DeleteTabRow(DeleteTabRowDTO deleteTabRow, PeopleDTO people)
        {
            int tabId = deleteTabRow.TabId, row = deleteTabRow.Row;
            _DeleteWhere<TabProp>(t => t.TabId == tabId && t.InRow == row);
            _RenumberRows(tabId, r => r > row ? r - 1 : r);
        }
        #endregion
    }
}
