/*
 * Declares the contract for tabs, their details, container properties and the props placed on
 * them, with view models for the tab admin screen and for editing a placement. Reads come back as
 * IQueryable of DTOs, with ordering overloads expressed on the Tab, TabDetail or TabProp entity.
 * Row inserts, moves and deletes take the acting PeopleDTO, while prop saves take a person id and
 * return a GenericResponse.
 */
using QuareRio.Repository.Domain;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Repository.Model.Response;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GenericTrackingSystem.Services
{
    public interface ITabService
    {
        IQueryable<TabDetailDTO> GetAllTabDetailAsQueryable();
        /// <summary>
        /// A call with no arguments binds to the parameterless overload above, not to this one; the
        /// same holds for the Tab and TabProp pairs below.
        /// </summary>
        IQueryable<TabDetailDTO> GetAllTabDetailAsQueryable(Func<IQueryable<TabDetail>, IOrderedQueryable<TabDetail>> orderBy = null, int? limit = null);
        IQueryable<TabDTO> GetAllTabsAsQueryable(Func<IQueryable<Tab>, IOrderedQueryable<Tab>> orderBy = null, int? limit = null);
        IQueryable<TabDTO> GetAllTabsAsQueryable();
        IQueryable<TabContainerPropertyDTO> GetAllTabContainerPropertiesAsQueryable();
        List<TabContainerPropertyDTO> GetTabContainerPropertiesByIds(List<int> tabContainerPropertyIds);
        IQueryable<TabPropDTO> GetAllTabPropsAsQueryable(Func<IQueryable<TabProp>, IOrderedQueryable<TabProp>> orderBy = null, int? limit = null);
        IQueryable<TabPropDTO> GetAllTabPropsAsQueryable();
        TabDetailDTO SaveTabDetail(TabDetailDTO tabDetail);
        TabDetailDTO UpdateTabDetail(TabDetailDTO tabDetail);
        /// <summary>
        /// DeleteTabDetail, DeleteTab and DeleteTabProp each return a bool to the caller.
        /// </summary>
        bool DeleteTabDetail(TabDetailDTO tabDetail, int peopleId);
        TabAdminViewModel GetTabAdminViewModel(int peopleId);
        TabDTO SaveUpdateTab(TabDTO tab, int peopleId);
        bool DeleteTab(int tabId, PeopleDTO people);
        bool DeleteTabProp(int tabPropId);
        void Dispose();

        PropConfigAdminModel GetTabPropConfigViewModel(int tabId);
        /// <summary>
        /// Both ids are nullable.
        /// </summary>
        EditPropConfigViewModel GetEditTabPropViewModel(int? tabPropId, int? elementTypeId);
        GenericResponse SaveUpdateTabProp(SavePropConfigDTO savePropConfig, int peopleId);

        void InsertTabRow(InsertTabRowDTO insertTabRow, PeopleDTO people);

        void MoveTabRow(MoveTabRowDTO moveTabRow, PeopleDTO people);

        void DeleteTabRow(DeleteTabRowDTO deleteTabRow, PeopleDTO people);
    }
}
