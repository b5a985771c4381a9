using System;
using System.Collections.Generic;
using System.Linq;
using GenericTrackingSystem.Repository.Model;
using QuareRio.Repository.Domain;
using GenericTrackingSystem.Repository.Model;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Defines a service for managing Grid Repeatable dashboard entities, their values, and related operations.
    /// </summary>
    public interface IGridRepeatableService
    {
        /// <summary>
        /// Releases resources used by the service.
        /// </summary>
        void Dispose();

        /// <summary>
        /// Returns the Grid Repeatable with the specified identifier as a DTO.
        /// </summary>
        /// <param name="id">The Grid Repeatable identifier.</param>
        /// <returns>The matching Grid Repeatable dashboard DTO, when found.</returns>
        GridRepeatableDTO GetById(int id);

        /// <summary>
        /// Returns all Grid Repeatable dashboards as a list of DTOs.
        /// </summary>
        /// <returns>All Grid Repeatable dashboards.</returns>
        List<GridRepeatableDTO> GetAllAsList();

        /// <summary>
        /// Returns Grid Repeatable dashboards matching the optional query shaping logic.
        /// </summary>
        /// <param name="orderBy">Optional sorting function.</param>
        /// <param name="limit">Optional maximum number of results.</param>
        /// <returns>Matching Grid Repeatable dashboard DTOs.</returns>
        IEnumerable<GridRepeatableDTO> GetAll(Func<IQueryable<GridRepeatable>,
            IOrderedQueryable<GridRepeatable>> orderBy = null, int? limit = null);

        /// <summary>
        /// Returns all Grid Repeatable dashboards as DTOs.
        /// </summary>
        /// <returns>All Grid Repeatable dashboard DTOs.</returns>
        IEnumerable<GridRepeatableDTO> GetAll();

        /// <summary>
        /// Returns the Grid Repeatable dashboard whose ZENDALIXApplicationId matches the given applicationId,
        /// along with its properties and values.
        /// </summary>
        /// <param name="gridRepeatableId">The ZENDALIXApplicationId of the Grid Repeatable dashboard.</param>
        /// <returns>The matching Grid Repeatable dashboard DTO, or null when not found.</returns>
        GridRepeatableDTO GetGridRepeatableDataById(int gridRepeatableId);

        /// <summary>
        /// Returns all Grid Repeatable dashboards as a queryable.
        /// </summary>
        /// <returns>A queryable collection of Grid Repeatable dashboard DTOs.</returns>
        IQueryable<GridRepeatableDTO> GetAllAsQueryable();

        /// <summary>
        /// Returns Grid Repeatable dashboards matching the optional query shaping logic as a queryable.
        /// </summary>
        /// <param name="orderBy">Optional sorting function.</param>
        /// <param name="limit">Optional maximum number of results.</param>
        /// <returns>A queryable collection of Grid Repeatable dashboard DTOs.</returns>
        IQueryable<GridRepeatableDTO> GetAllAsQueryable(Func<IQueryable<GridRepeatable>,
            IOrderedQueryable<GridRepeatable>> orderBy = null, int? limit = null);

        /// <summary>
        /// Adds a Grid Repeatable dashboard and returns its persisted DTO.
        /// </summary>
        /// <param name="entity">The Grid Repeatable dashboard to persist.</param>
        /// <returns>The persisted Grid Repeatable dashboard as a DTO.</returns>
        GridRepeatableDTO Add(GridRepeatable entity);

        /// <summary>
        /// Updates the specified Grid Repeatable dashboard.
        /// </summary>
        /// <param name="entity">The Grid Repeatable dashboard to update.</param>
        void Update(GridRepeatable entity);

        /// <summary>
        /// Returns the edit view model for the specified Grid Repeatable dashboard.
        /// </summary>
        /// <param name="gridRepeatableId">The Grid Repeatable identifier.</param>
        /// <returns>The Grid Repeatable edit view model.</returns>
        EditGridRepeatableViewModel GetEditGridRepeatableViewModel(int gridRepeatableId);

        /// <summary>
        /// Saves a Grid Repeatable dashboard and its properties for the specified person.
        /// </summary>
        /// <param name="gridRepeatable">The Grid Repeatable dashboard DTO.</param>
        /// <param name="peopleId">The person identifier.</param>
        /// <returns>The saved Grid Repeatable dashboard identifier.</returns>
        int SaveGridRepeatable(GridRepeatableDTO gridRepeatable, int peopleId);

        /// <summary>
        /// Saves Grid Repeatable container properties for the specified Grid Repeatable dashboard.
        /// </summary>
        /// <param name="gridRepeatable">The Grid Repeatable dashboard DTO.</param>
        /// <param name="peopleId">The person identifier.</param>
        void SaveGridRepeatableProps(GridRepeatableDTO gridRepeatable, int peopleId);

        /// <summary>
        /// Deletes the specified Grid Repeatable dashboard.
        /// </summary>
        /// <param name="gridRepeatableId">The Grid Repeatable identifier.</param>
        void DeleteGridRepeatable(int gridRepeatableId);

        /// <summary>
        /// Deletes the specified Grid Repeatable value.
        /// </summary>
        /// <param name="gridRepeatableValueDTO">The Grid Repeatable value DTO.</param>
        /// <returns>True when the value was deleted; otherwise, false.</returns>
        bool DeleteGridRepeatableValue(GridRepeatableValueDTO gridRepeatableValueDTO);

        /// <summary>
        /// Returns Grid Repeatable prop values matching the specified Prop, Application, and GridRepeatableContainerProp identifiers.
        /// </summary>
        /// <param name="propId">The Prop identifier.</param>
        /// <param name="appId">The ZENDALIX Application identifier.</param>
        /// <param name="gridRepeatbleContainerPropId">The GridRepeatableContainerProp identifier.</param>
        /// <returns>Matching Grid Repeatable prop values.</returns>
        IEnumerable<GridRepeatableValueDTO> GetGridRepeatablePropValue(int propId,
            int appId, int gridRepeatbleContainerPropId);

        /// <summary>
        /// Returns whether the title is in use by another Grid Repeatable dashboard.
        /// </summary>
        /// <param name="title">The Grid Repeatable title.</param>
        /// <param name="gridRepeatableId">The Grid Repeatable identifier.</param>
        /// <returns>True when the title already exists; otherwise, false.</returns>
        bool GridRepeatableTitleExists(string title, int gridRepeatableId);

        /// <summary>
        /// Returns the admin view model for the Grid Repeatable pages.
        /// </summary>
        /// <returns>The Grid Repeatable admin view model.</returns>
        GridRepeatableAdminViewModel GetGridRepeatableAdminViewModel();

        /// <summary>
        /// Returns the GridRepeatableContainerProperty with the specified identifier.
        /// </summary>
        /// <param name="id">The GridRepeatableContainerProperty identifier.</param>
        /// <returns>The matching GridRepeatableContainerProperty entity, when found.</returns>
        GridRepeatableContainerProperty GetGridRepeatableContainerPropertyById(int id);

        /// <summary>
        /// Returns the GridRepeatableContainerProperty associated with the specified property identifier.
        /// </summary>
        /// <param name="id">The property identifier.</param>
        /// <returns>The matching GridRepeatableContainerProperty entity, when found.</returns>
        GridRepeatableContainerProperty GetGridRepeatableContainerPropertyByPropId(int id);

        /// <summary>
        /// Returns all GridRepeatableContainerProperty records as a list.
        /// </summary>
        /// <returns>All GridRepeatableContainerProperty records.</returns>
        List<GridRepeatableContainerProperty> GetAllGridRepeatableContainerPropertyAsList();

        /// <summary>
        /// Returns GridRepeatableContainerProperty records matching the optional query shaping logic.
        /// </summary>
        /// <param name="orderBy">Optional sorting function.</param>
        /// <param name="limit">Optional maximum number of results.</param>
        /// <returns>Matching GridRepeatableContainerProperty records.</returns>
        IEnumerable<GridRepeatableContainerProperty> GetAllGridRepeatableContainerProperty(Func<IQueryable<GridRepeatableContainerProperty>,
            IOrderedQueryable<GridRepeatableContainerProperty>> orderBy = null, int? limit = null);

        /// <summary>
        /// Returns all GridRepeatableContainerProperty records as an enumerable collection.
        /// </summary>
        /// <returns>All GridRepeatableContainerProperty records.</returns>
        IEnumerable<GridRepeatableContainerProperty> GetAllGridRepeatableContainerProperty();

        /// <summary>
        /// Returns all GridRepeatableContainerProperty records as a queryable.
        /// </summary>
        /// <returns>A queryable collection of GridRepeatableContainerProperty records.</returns>
        IQueryable<GridRepeatableContainerProperty> GetAllGridRepeatableContainerPropertyAsQueryable();

        /// <summary>
        /// Returns GridRepeatableContainerProperty records matching the optional query shaping logic
        /// as a queryable.
        /// </summary>
        /// <param name="orderBy">Optional sorting function.</param>
        /// <param name="limit">Optional maximum number of results.</param>
        /// <returns>A queryable collection of matching GridRepeatableContainerProperty records.</returns>
        IQueryable<GridRepeatableContainerProperty> GetAllGridRepeatableContainerPropertyAsQueryable(
            Func<IQueryable<GridRepeatableContainerProperty>,
            IOrderedQueryable<GridRepeatableContainerProperty>> orderBy = null, int? limit = null);

        /// <summary>
        /// Adds a GridRepeatableContainerProperty entity.
        /// </summary>
        /// <param name="entity">The GridRepeatableContainerProperty to add.</param>
        /// <returns>The added GridRepeatableContainerProperty entity.</returns>
        GridRepeatableContainerProperty Add(GridRepeatableContainerProperty entity);

        /// <summary>
        /// Updates the specified GridRepeatableContainerProperty entity.
        /// </summary>
        /// <param name="entity">The GridRepeatableContainerProperty to update.</param>
        void Update(GridRepeatableContainerProperty entity);

        /// <summary>
        /// Returns all GridRepeatableValuePersonProfilePrivilege records as a queryable.
        /// </summary>
        /// <returns>A queryable collection of GridRepeatableValuePersonProfilePrivilege records.</returns>
        IQueryable<GridRepeatableValuePersonProfilePrivilege> GetAllGridRepeatableValuePersonProfilePrivilege();

        /// <summary>
        /// Adds a GridRepeatableValuePersonProfilePrivilege entity.
        /// </summary>
        /// <param name="entity">The GridRepeatableValuePersonProfilePrivilege to add.</param>
        /// <returns>The added GridRepeatableValuePersonProfilePrivilege entity.</returns>
        GridRepeatableValuePersonProfilePrivilege Add(GridRepeatableValuePersonProfilePrivilege entity);

        /// <summary>
        /// Updates the specified GridRepeatableValuePersonProfilePrivilege entity.
        /// </summary>
        /// <param name="entity">The GridRepeatableValuePersonProfilePrivilege to update.</param>
        void Update(GridRepeatableValuePersonProfilePrivilege entity);

        /// <summary>
        /// Deletes the specified GridRepeatableValuePersonProfilePrivilege entity.
        /// </summary>
        /// <param name="entity">The GridRepeatableValuePersonProfilePrivilege to delete.</param>
        void Delete(GridRepeatableValuePersonProfilePrivilege entity);

        /// <summary>
        /// Returns the GridRepeatableProp with the specified identifier.
        /// </summary>
        /// <param name="id">The GridRepeatableProp identifier.</param>
        /// <returns>The matching GridRepeatableProp entity, when found.</returns>
        GridRepeatableProp GetGridRepeatablePropById(int id);

        /// <summary>
        /// Returns the GridRepeatableProp associated with the specified prop identifier.
        /// </summary>
        /// <param name="propId">The prop identifier.</param>
        /// <returns>The matching GridRepeatableProp entity, when found.</returns>
        GridRepeatableProp GetGridRepeatablePropByPropId(int propId);

        /// <summary>
        /// Returns the GridRepeatableProp associated with the specified prop and Grid Repeatable identifiers.
        /// </summary>
        /// <param name="propId">The prop identifier.</param>
        /// <param name="gridRepeatableId">The Grid Repeatable identifier.</param>
        /// <returns>The matching GridRepeatableProp entity, when found.</returns>
        GridRepeatableProp GetGridRepeatablePropByPropId(int propId, int gridRepeatableId);

        /// <summary>
        /// Returns all GridRepeatableProp records as a list.
        /// </summary>
        /// <returns>All GridRepeatableProp records.</returns>
        List<GridRepeatableProp> GetAllGridRepeatablePropAsList();

        /// <summary>
        /// Returns all GridRepeatableProp records for the specified Grid Repeatable dashboard as a queryable.
        /// </summary>
        /// <param name="gridReatableId">The Grid Repeatable identifier.</param>
        /// <returns>A queryable collection of matching GridRepeatableProp records.</returns>
        IQueryable<GridRepeatableProp> GetAllGridRepeatablePropByGridRepeatableId(int gridReatableId);

        /// <summary>
        /// Returns GridRepeatableProp records matching the optional query shaping logic.
        /// </summary>
        /// <param name="orderBy">Optional sorting function.</param>
        /// <param name="limit">Optional maximum number of results.</param>
        /// <returns>Matching GridRepeatableProp records.</returns>
        IEnumerable<GridRepeatableProp> GetAllGridRepeatableProp(Func<IQueryable<GridRepeatableProp>,
            IOrderedQueryable<GridRepeatableProp>> orderBy = null, int? limit = null);

        /// <summary>
        /// Returns all GridRepeatableProp records as an enumerable collection.
        /// </summary>
        /// <returns>All GridRepeatableProp records.</returns>
        IEnumerable<GridRepeatableProp> GetAllGridRepeatableProp();

        /// <summary>
        /// Returns all GridRepeatableProp records as a queryable.
        /// </summary>
        /// <returns>A queryable collection of GridRepeatableProp records.</returns>
        IQueryable<GridRepeatableProp> GetAllGridRepeatablePropAsQueryable();
        
        /// <summary>
        /// Returns GridRepeatableProp records matching the optional query shaping logic
        /// as a queryable.
        /// </summary>
        /// <param name="orderBy">Optional sorting function.</param>
        /// <param name="limit">Optional maximum number of results.</param>
        /// <returns>A queryable collection of matching GridRepeatableProp records.</returns>
        IQueryable<GridRepeatableProp> GetAllGridRepeatablePropAsQueryable(Func<IQueryable<GridRepeatableProp>,
            IOrderedQueryable<GridRepeatableProp>> orderBy = null, int? limit = null);

        /// <summary>
        /// Adds a GridRepeatableProp entity.
        /// </summary>
        /// <param name="entity">The GridRepeatableProp to add.</param>
        /// <returns>The added GridRepeatableProp entity.</returns>
        GridRepeatableProp Add(GridRepeatableProp entity);

        /// <summary>
        /// Updates the specified GridRepeatableProp entity.
        /// </summary>
        /// <param name="entity">The GridRepeatableProp to update.</param>
        void Update(GridRepeatableProp entity);

        /// <summary>
        /// Deletes the specified GridRepeatableProp entity.
        /// </summary>
        /// <param name="entity">The GridRepeatableProp to delete.</param>
        void Delete(GridRepeatableProp entity);

        /// <summary>
        /// Removes the specified GridRepeatableProp entity.
        /// </summary>
        /// <param name="entity">The GridRepeatableProp to remove.</param>
        void Remove(GridRepeatableProp entity);

        /// <summary>
        /// Returns the GridRepeatableValue with the specified identifier.
        /// </summary>
        /// <param name="id">The GridRepeatableValue identifier.</param>
        /// <returns>The matching GridRepeatableValue entity, when found.</returns>
        GridRepeatableValue GetGridRepeatableValueById(int id);

        /// <summary>
        /// Returns the GridRepeatableValue associated with the specified PropId.
        /// </summary>
        /// <param name="propId">The PropId of the GridRepeatableProp.</param>
        /// <returns>The matching GridRepeatableValue entity, when found.</returns>
        GridRepeatableValue GetGridRepeatableValueByPropId(int propId);

        /// <summary>
        /// Returns the GridRepeatableValue associated with the specified ZENDALIXApplicationId, PropId,
        /// GridRepeatableContainerPropId, and Row.
        /// </summary>
        /// <param name="zendalixApplicationId">The application identifier.</param>
        /// <param name="propId">The prop identifier.</param>
        /// <param name="gridRepeatableContainerPropertyId">The container property identifier.</param>
        /// <param name="row">The row position.</param>
        /// <returns>The matching GridRepeatableValue entity, when found.</returns>
        GridRepeatableValue GetGridRepeatableValueByRow(int zendalixApplicationId, int propId,
            int gridRepeatableContainerPropertyId, int row);

        /// <summary>
        /// Returns all GridRepeatableValue records as a list.
        /// </summary>
        /// <returns>All GridRepeatableValue records.</returns>
        List<GridRepeatableValue> GetAllGridRepeatableValueAsList();

        /// <summary>
        /// Returns GridRepeatableValue records matching the optional query shaping logic.
        /// </summary>
        /// <param name="orderBy">Optional sorting function.</param>
        /// <param name="limit">Optional maximum number of results.</param>
        /// <returns>Matching GridRepeatableValue records.</returns>
        IEnumerable<GridRepeatableValue> GetAllGridRepeatableValue(Func<IQueryable<GridRepeatableValue>,
            IOrderedQueryable<GridRepeatableValue>> orderBy = null, int? limit = null);

        /// <summary>
        /// Returns all GridRepeatableValue records as an enumerable collection.
        /// </summary>
        /// <returns>All GridRepeatableValue records.</returns>
        IEnumerable<GridRepeatableValue> GetAllGridRepeatableValue();

        /// <summary>
        /// Returns all GridRepeatableValue records for the specified ZENDALIXApplicationId and
        /// GridRepeatableContainerPropertyId as a queryable.
        /// </summary>
        /// <param name="zendalixApplicationId">The application identifier.</param>
        /// <param name="gridRepeatableContainerPropertyId">The container property identifier.</param>
        /// <returns>A queryable collection of matching GridRepeatableValue records.</returns>
        IQueryable<GridRepeatableValue> GetAllGridRepeatableValue(int zendalixApplicationId,
            int gridRepeatableContainerPropertyId);

        /// <summary>
        /// Returns all GridRepeatableValue records as a queryable.
        /// </summary>
        /// <returns>A queryable collection of GridRepeatableValue records.</returns>
        IQueryable<GridRepeatableValue> GetAllGridRepeatableValueAsQueryable();

        /// <summary>
        /// Returns GridRepeatableValue records matching the optional query shaping logic as a queryable.
        /// </summary>
        /// <param name="orderBy">Optional sorting function.</param>
        /// <param name="limit">Optional maximum number of results.</param>
        /// <returns>A queryable collection of matching GridRepeatableValue records.</returns>
        IQueryable<GridRepeatableValue> GetAllGridRepeatableValueAsQueryable(Func<IQueryable<GridRepeatableValue>,
            IOrderedQueryable<GridRepeatableValue>> orderBy = null, int? limit = null);

        /// <summary>
        /// Adds a GridRepeatableValue entity.
        /// </summary>
        /// <param name="entity">The GridRepeatableValue to add.</param>
        /// <returns>The added GridRepeatableValue entity.</returns>
        GridRepeatableValue Add(GridRepeatableValue entity);

        /// <summary>
        /// Updates the specified GridRepeatableValue entity.
        /// </summary>
        /// <param name="entity">The GridRepeatableValue to update.</param>
        void Update(GridRepeatableValue entity);

        /// <summary>
        /// Deletes the specified GridRepeatableValue entity.
        /// </summary>
        /// <param name="entity">The GridRepeatableValue to delete.</param>
        void Delete(GridRepeatableValue entity);

        /// <summary>
        /// Deletes all GridRepeatableValue entities in the specified collection.
        /// </summary>
        /// <param name="entities">The GridRepeatableValue entities to delete.</param>
        void DeleteRange(IEnumerable<GridRepeatableValue> entities);

        /// <summary>
        /// Returns the GridRepeatableValue records used for filtering the provided applications.
        /// </summary>
        /// <param name="apps">The ZENDALIX Applications to inspect.</param>
        /// <returns>Matching GridRepeatableValue records.</returns>
        List<GridRepeatableValue> GetGridRepeatableValuesForFiltering(List<ZENDALIXApplicationDTO> apps);

        /// <summary>
        /// Returns whether the Grid Repeatable dashboard associated with the app contains
        /// the provided search value.
        /// </summary>
        /// <param name="searchString">The search string.</param>
        /// <param name="app">The application to inspect.</param>
        /// <param name="gridValues">The Grid Repeatable values to consider.</param>
        /// <returns>True when the dashboard contains the search value; otherwise, false.</returns>
        bool GridRepeatableOfAppContainsSearchString(string searchString,
            ZENDALIXApplicationDTO app, List<GridRepeatableValue> gridValues);

        /// <summary>
        /// Adds missing Grid Repeatable values from the source application to the target application.
        /// </summary>
        /// <param name="gridValuesToAdd">The source GridRepeatableValue primary keys.</param>
        /// <param name="accesingPeopleId">The person identifier.</param>
        /// <param name="newAppId">The target application identifier.</param>
        void AddExistingRepeatableGridValuesToNewZENDALIXApplication(List<int> gridValuesToAdd,
            int accesingPeopleId, int newAppId);
    }
}
