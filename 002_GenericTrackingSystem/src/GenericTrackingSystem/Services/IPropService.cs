/*
 * Declares the contract for reading and changing props and the records that hang off them:
 * calculations and their actions, list values, per-application values, formats, person rules and
 * person props, along with builders of admin and edit view models. Most reads come back as
 * IQueryable, so callers can add filters, ordering and paging that run as one deferred query when
 * enumerated. Writes are either Add/Update/Delete overloads chosen by entity type, or Save methods
 * that take a DTO and the acting person's id. Dispose is an ordinary member rather than inherited
 * from IDisposable, so callers invoke it themselves.
 */
using QuareRio.Repository.Domain;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Repository.Model.Response;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GenericTrackingSystem.Services
{
    public interface IPropService
    {
        #region Props
        Prop GetById(int id);
        Prop GetByShortName(string shortName);
        int GetPropIdFromName(string shortName);
        Prop GetByShortNameSectionId(string shortName, int programId);
        /// <summary>
        /// Both overloads exist side by side; a call with no arguments binds to this parameterless
        /// one, because C# prefers a candidate that needs no omitted optional arguments, so orderBy
        /// or limit must be passed explicitly to reach the next one.
        /// </summary>
        IQueryable<Prop> GetAllAsQueryable();
        /// <summary>
        /// orderBy receives the unordered query and must hand back an ordered one, for example q
        /// =&gt; q.OrderBy(p =&gt; p.Id); both arguments default to null.
        /// </summary>
        IQueryable<Prop> GetAllAsQueryable(Func<IQueryable<Prop>, IOrderedQueryable<Prop>> orderBy = null, int? limit = null);
        Prop GetPropsWithElementTypeByPropId(int propId);
        PropAdminViewModel GetPropAdminViewModel();
        /// <summary>
        /// All three ids are nullable and have no defaults, so every call passes all three, using
        /// null where one is not known.
        /// </summary>
        PropViewModel GetPropViewModel(int? propId, int? elementTypeId, int? propListId);
        /// <summary>
        /// Unlike SavePropCalcAction and SavePropList, which return void, this save hands a
        /// GenericResponse back to the caller.
        /// </summary>
        GenericResponse SaveProp(PropDTO prop, int peopleId);
        PropUsageViewModel GetPropUsageViewModel(int propId);
        void DeleteProp(int propId);
        void Dispose();
        #endregion

        #region PropCalc
        PropCalc GetPropCalcById(int id);
        IQueryable<PropCalc> GetPropCalcByPropId(int propId);
        /// <summary>
        /// A call with only propId binds to the one-parameter overload above and never to this one,
        /// so the active flag takes effect only when it is passed explicitly.
        /// </summary>
        IQueryable<PropCalc> GetPropCalcByPropId(int propId, bool active = false);
        IQueryable<PropCalc> GetAllPropCalcAsQueryable();
        IQueryable<PropCalc> GetAllPropCalcAsQueryable(Func<IQueryable<PropCalc>, IOrderedQueryable<PropCalc>> orderBy = null, int? limit = null);
        /// <summary>
        /// Add, Update and Delete are overloaded by entity type across this interface; the static
        /// type of the argument decides which entity's overload runs.
        /// </summary>
        PropCalc Add(PropCalc entity);
        void Update(PropCalc entity);
        void Delete(PropCalc entity);
        PropValuePersonProfilePrivilege Add(PropValuePersonProfilePrivilege entity);
        void Update(PropValuePersonProfilePrivilege entity);
        void Delete(PropValuePersonProfilePrivilege entity);
        PropCalcAction GetPropCalcActionById(int id);
        IQueryable<PropCalcAction> GetAllPropCalcActionsAsQueryable();
        PropCalcActionAdminViewModel GetPropCalcActionAdminViewModel();
        void SavePropCalcAction(PropCalcActionDTO propCalcAction, int peopleId);
        void DeletePropCalcAction(int propCalcActionId);
        #endregion

        #region PropCalcProp
        PropCalcProp GetPropCalcPropById(int id);
        IQueryable<PropCalcProp> GetPropCalcPropByPropId(int propId);
        IQueryable<PropCalcProp> GetPropCalcPropByPropId(int propId, bool active = false);
        IQueryable<PropCalcProp> GetPropCalcPropByPropCalcId(int propCalcId, bool active = false);
        IQueryable<PropCalcActionValue> GetPropCalcActionValueByPropCalcId(int propCalcId, bool active = false);
        IQueryable<PropCalcActionMessage> GetPropCalcActionMessagesAsQueryable();
        /// <summary>
        /// Filters by both a section id and a person profile id; active defaults to false, as in
        /// the other filtered reads in this region.
        /// </summary>
        IQueryable<PersonRule> GetPersonRulesBySectionId(int sectionId, int personProfileId, bool active = false);
        IQueryable<PropCalcProp> GetAllPropCalcPropAsQueryable();
        PropCalcProp Add(PropCalcProp entity);
        void Update(PropCalcProp entity);
        void Delete(PropCalcProp entity);
        #endregion

        #region Prop Value
        IQueryable<PropValue> GetAllPropValuesAsQueryable();
        PropValue GetPropValueById(int id);
        PropValue GetPropValueByPropIdAppId(int PropId, int AppId);
        PropValue GetPropValueByDbValuePropIdAppId(string DbValue, int PropId, int AppId);
        List<PropValue> GetPropValues(int propertyId);
        PropValue AddPropValue(PropValue entity);
        List<PropValue> GetPropValuesForFiltering(List<ZENDALIXApplicationDTO> apps);
        /// <summary>
        /// Both search methods test a single application against lists the caller passes in, so one
        /// batch of values, such as the result of GetPropValuesForFiltering for many applications,
        /// can be reused for each application instead of being reloaded.
        /// </summary>
        bool PropValuesOfAppContainSearchString(string searchString, ZENDALIXApplicationDTO app, List<PropValue> propValues);
        bool PropValueDropDownsOfAppContainSearchString(string searchString, ZENDALIXApplicationDTO app, List<PropValue> propValues, List<PropListValueLU> propListValueLUs, List<PropListValue> propListValues);
        /// <summary>
        /// The value arrives as a string together with the application, prop and acting person;
        /// tabDetailId, groupIndex and questionId default to null, so callers outside tabs, groups
        /// or questions can leave them out.
        /// </summary>
        PropValue AddOrUpdatePropValue(string value, int appId, int propId, int peopleId, int? tabDetailId = null, int? groupIndex = null, int? questionId = null);
        string GetPropValueByNameAndAppId(string propName, int applicationId);
        /// <summary>
        /// DeleteRange is overloaded for List&lt;PropValue&gt; here and List&lt;PersonProp&gt;
        /// further down; the element type of the list picks the overload.
        /// </summary>
        void DeleteRange(List<PropValue> entities);
        List<GetDisplayInformationForCopyModalResponseDTO> GetPropDisplayListByAppId(int appId);
        void AddExistingPropValuesToNewZENDALIXApplication(List<int> propValuesToAdd, int accesingPeopleId, int newAppId);
        /// <summary>
        /// rowId defaults to 0, so callers that don't name a row get that value.
        /// </summary>
        AuditLog GetAuditLogByPropIdAppId(int programId, int appId, int propId, int rowId = 0);
        PropListValueLU GetPropListValueLookUp(int propId);
        IQueryable<PropListValueLU> GetAllPropListValueLUAsQueryable();
        #endregion

        #region Proplist
        PropList GetPropList(int id);
        IQueryable<PropList> GetPropListsAsQuerable();
        PropListAdminViewModel GetPropListAdminViewModel();
        void SavePropList(PropListDTO propList, int peopleId);
        PropListViewModel GetPropListViewModel(int propListId);
        /// <summary>
        /// Saves the whole set of values for one list in a single call; enableDefaultValue defaults
        /// to false.
        /// </summary>
        void SavePropListValues(int propListId, List<PropListValueDTO> propListValues, int peopleId, bool enableDefaultValue = false);
        void DeletePropList(int propListId);
        List<PropDTO> GetPropsUsingPropList(int propListId);
        #endregion

        #region PropListValue
        PropListValue GetPropListValue(int id);
        IQueryable<PropListValue> GetPropListValues();
        List<PropListValue> GetPropListValues(int listId);
        #endregion

        IEnumerable<Prop> GetPropsByProgramId(int programId);
        IEnumerable<Prop> GetPropsByProgramIds(IEnumerable<int> programIds);
        IEnumerable<PropFormat> GetPropFormatsByProgramId(int programId);
        IEnumerable<Prop> GetAllPropsCreatedForCustomDashboard();
        /// <summary>
        /// isAuditLog defaults to false on Add, Update and Delete for PropValue, so the audited
        /// path is taken only when a caller passes true.
        /// </summary>
        PropValue Add(PropValue entity, bool isAuditLog = false);
        void Update(PropValue entity, bool isAuditLog = false);
        void Delete(PropValue entity, bool isAuditLog = false);
        void DeleteFileUploadAuditLogPropValue(PropValue entity, string fileName);

        void AddAuditLogPropValue(PropValue entity);

        IQueryable<PropFormat> GetPropFormatsAsQueryable();

        #region PropCalcActionValue
        IQueryable<PropCalcActionValue> GetAllPropCalcActionValuesAsQueryable();
        PropCalcActionValue Add(PropCalcActionValue entity);
        void Delete(PropCalcActionValue entity);
        #endregion

        #region PersonRule
        IQueryable<PersonRule> GetAllPersonRulesAsQueryable();
        PersonRule Add(PersonRule entity);
        void Delete(PersonRule entity);
        #endregion

        #region PersonProp
        IQueryable<PersonProp> GetAllPersonPropsAsQueryable();
        PersonProp Add(PersonProp entity);
        void Delete(PersonProp entity);
        void DeleteRange(List<PersonProp> entities);
        #endregion

        PropFormat GetPropFormatById(int id);
        IQueryable<PropFormat> GetPropFormatBySectionId(int sectionId);
        IQueryable<PropFormat> GetAllPropFormatAsQueryable();
        /// <summary>
        /// Returns materialized DTOs for several sections at once, unlike the per-section
        /// IQueryable returned by GetPropFormatBySectionId.
        /// </summary>
        List<PropFormatDTO> GetAllPropFormatDtosBySectionIds(List<int> sectionIds);
        /// <summary>
        /// As with the other ordering overloads, a call with no arguments binds to the
        /// parameterless GetAllPropFormatAsQueryable above.
        /// </summary>
        IQueryable<PropFormat> GetAllPropFormatAsQueryable(Func<IQueryable<PropFormat>, IOrderedQueryable<PropFormat>> orderBy = null, int? limit = null);
        PropFormat Add(PropFormat entity);
        void Update(PropFormat entity);

        /// <summary>
        /// The admin grid of the placements of a section or a tab, given as PropConfigModels, with
        /// the lists the admin screen picks from.
        /// </summary>
        PropConfigAdminModel GetPropConfigAdminModel(string parentEntityName, List<PropConfigModel> propConfigs);
        /// <summary>
        /// The edit view of one placement, given as a PropConfigModel; the caller fills PersonProps.
        /// </summary>
        EditPropConfigViewModel GetEditPropConfigViewModel(PropConfigModel propConfig);
    }
}
