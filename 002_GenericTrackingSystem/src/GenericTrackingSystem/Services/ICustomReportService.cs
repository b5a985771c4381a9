/*
 * Contract for custom reports and their filter groups: view models for programs, reports and
 * filter-group editing, saves and deletes, matching applications and grid export, and direct
 * queryable access to report tables. Several members return IQueryable, whose filters and ordering
 * run only when the caller enumerates the result.
 */
using QuareRio.Repository.Domain;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GenericTrackingSystem.Services
{
    public interface ICustomReportService
    {

        List<ZENDALIXProgramDTO> GetReportPrograms(int profileId);
        CustomReportsViewModel GetCustomReportsViewModel(int programId, int profileId);
        ReportViewModel GetReportViewModel(int reportId, int programId, int profileId);
        ProgramFilterGroupViewModel GetEditFilterGroupViewModel(int filterGroupId, int programId, int profileId);
        void Dispose();
        /// <summary>
        /// Saves take the full PeopleDTO, while DeleteFilterGroup takes only a profileId.
        /// </summary>
        SaveFilterGroupResponse SaveFilterGroup(SaveFilterGroupDTO saveFilterGroup, PeopleDTO people);
        void DeleteFilterGroup(DeleteFilterGroupDTO deleteFilterGroup, int profileId);
        SaveCustomReportResponse SaveCustomReport(SaveCustomReportDTO saveCustomReport, PeopleDTO people);
        /// <summary>
        /// Filter groups and selected fields arrive as strings, CondensedBit and
        /// ShowApplicationName as ints, and ReportId as a string, unlike the int report ids
        /// elsewhere here.
        /// </summary>
        GridReportModel GetExportableGridReportModel(int ProgramId, string FilterGroupString, string SelectedFieldsString, int CondensedBit, int ShowApplicationName, string ReportId, bool ShowWorkflow);
        List<ZENDALIXApplication> GetMatchingApplications(int ProgramId, List<CustomReportFilterGroupAssociationDTO> FilterGroups);
        CustomReportQueryViewModel GetCustomReportQueryViewModel(GetCustomReportQueryDTO getCustomReportQuery);
        void DeleteCustomReport(int customReportId);
        /// <summary>
        /// Returns the CustomReport entity itself, not a DTO.
        /// </summary>
        CustomReport GetById(int id);
        IQueryable<CustomReportFilterGroup> GetAllFilterGroupsAsQueryable();
        /// <summary>
        /// A call with no arguments binds to the parameterless overload above, because C# prefers a
        /// candidate that needs no default values; pass orderBy or limit to reach this one.
        /// </summary>
        IQueryable<CustomReportFilterGroup> GetAllFilterGroupsAsQueryable(Func<IQueryable<CustomReportFilterGroup>,
                                           IOrderedQueryable<CustomReportFilterGroup>> orderBy = null, int? limit = null);
        IEnumerable<CustomReportFilterGrpRptAssoc> GetAllFilterGroupReportAssocsByReportId(int reportId);
        IEnumerable<CustomReportOption> GetAllOptionsByReportId(int reportId);
        IEnumerable<CustomReportProgramAssoc> GetAllProgramAssocByReportId(int reportId);
        IEnumerable<CustomReportFormat> GetReportFormatByReportId(int reportId);
        /// <summary>
        /// The same parameters come as IQueryable here and as IEnumerable in the next member, so
        /// only this one keeps further LINQ on IQueryable.
        /// </summary>
        IQueryable<CustomReportSSRSParameter> GetCustomReportSSRSParametersAsQueryable(int customReportId);
        IEnumerable<CustomReportSSRSParameter> GetCustomReportSSRSParametersByReportId(int customReportId);
        string GetCustomReportSSRSParameterName(int customReportId, int propId);
        IQueryable<ReportMaster> GetAllReportMasterAsQueryable();
        IQueryable<ReportField> GetAllReportFieldsAsQueryable();
        IQueryable<ReportXmlData> GetAllReportXmlDataAsQueryable();
        /// <summary>
        /// ReportXmlData is the only entity with Add and DeleteRange here; SaveChanges is a
        /// separate member with no arguments.
        /// </summary>
        ReportXmlData Add(ReportXmlData entity);
        void DeleteRange(IEnumerable<ReportXmlData> entities);
        void SaveChanges();


    }
}
