using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Custom reports over the applications of a program: their filter groups (filters on the
    /// program's props), the reports that combine filter groups with chosen fields and display
    /// options, the query of the applications a set of filter groups lets through, and the grid
    /// of those applications' values. SaveFilterGroup, DeleteFilterGroup, SaveCustomReport and
    /// DeleteCustomReport commit with SaveChanges; Add and DeleteRange only stage.
    /// </summary>
    /// <remarks>
    /// The fields of a program are the props placed (through a PropFormat) in its sections. A
    /// filter names one by its PropId (FilterField), an operator among <see cref="FilterTypes"/>
    /// (FilterType) and a value; it compares as dates for DateTime props, as numbers for Int,
    /// Money, Percent and Year props and as text (any case) otherwise, and passes when any value
    /// of the prop passes (a value that does not read as a date or number passes no comparison).
    /// A filter group lets an application through when every filter does; the groups of a report
    /// combine from left to right, each joined to those before it by its FilterCondition ("OR", else
    /// "AND"); no group lets every application through.
    /// </remarks>
    public class CustomReportService : ICustomReportService
    {
        /// <summary>
        /// The operators a filter may use.
        /// </summary>
        public static readonly string[] FilterTypes = { "Equals", "NotEquals", "Contains", "GreaterThan", "GreaterThanOrEqual", "LessThan", "LessThanOrEqual", "IsEmpty", "IsNotEmpty" };

        private const string ApplicationNameColumn = "ApplicationName";
        private const string WorkflowColumn = "Workflow";
        private static readonly CultureInfo UsCulture = CultureInfo.GetCultureInfo("en-US");

        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        public CustomReportService(IRepoUnitOfWork unitOfWork, IMapper mapper)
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
        /// <summary>
        /// A field of a program: its prop and, for a repeatable grid, the grid's container and
        /// columns.
        /// </summary>
        private class ProgramField
        {
            public Prop Prop;
            public int? ContainerId;
            public List<GridRepeatableProp> Columns = new List<GridRepeatableProp>();
        }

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
        /// The fields of the program by short name, each with its grid columns by display order.
        /// </summary>
        private List<ProgramField> _GetProgramFields(int programId)
        {
            var formats = _Query<PropFormat>().Where(f => f.Section.ZENDALIXProgramId == programId);
            var props = _unitOfWork.GetRepository<Prop>()
                .GetAsQueryable(p => formats.Any(f => f.PropId == p.PropId), q => q.OrderBy(p => p.ShortName), null, p => p.ElementType).ToList();
            var propIds = props.Select(p => p.PropId).ToList();
            var containers = _Query<GridRepeatableContainerProperty>().Where(c => propIds.Contains(c.PropId)).ToList();
            var gridIds = containers.Select(c => c.GridRepeatableId).ToList();
            var columns = _unitOfWork.GetRepository<GridRepeatableProp>()
                .GetAsQueryable(c => gridIds.Contains(c.GridRepeatableId), q => q.OrderBy(c => c.DisplayOrder), null, c => c.Prop).ToList();
            return props.Select(p =>
            {
                var container = containers.FirstOrDefault(c => c.PropId == p.PropId);
                return new ProgramField
                {
                    Prop = p,
                    ContainerId = container?.GridRepeatableContainerPropertyId,
                    Columns = container == null ? new List<GridRepeatableProp>() : columns.Where(c => c.GridRepeatableId == container.GridRepeatableId).ToList()
                };
            }).ToList();
        }

        /// <summary>
        /// The active list values of each of the props that have a list, by display order, as
        /// select items.
        /// </summary>
        private Dictionary<int, List<ProgramFilterFieldSelectionViewModel>> _GetSelectItems(List<int> propIds)
        {
            var links = _Query<PropListValueLU>().Where(l => propIds.Contains(l.PropId)).ToList();
            var listIds = links.Select(l => l.PropListId).ToList();
            var values = _Query<PropListValue>().Where(v => listIds.Contains(v.PropListId) && v.Active).OrderBy(v => v.DisplayOrder).ToList();
            return links.GroupBy(l => l.PropId).ToDictionary(g => g.Key, g => values.Where(v => v.PropListId == g.First().PropListId)
                .Select(v => new ProgramFilterFieldSelectionViewModel { Id = v.DBValue, DisplayText = v.DisplayValue }).ToList());
        }

        private static string _DisplayText(Prop prop)
        {
            return string.IsNullOrWhiteSpace(prop.Description) ? prop.ShortName : prop.Description;
        }

        /// <summary>
        /// The filter groups of the program by short name, with their filters; one group only when
        /// filterGroupId is given.
        /// </summary>
        private List<ProgramFilterGroupViewModel> _GetFilterGroups(int programId, int? filterGroupId = null)
        {
            var groups = _unitOfWork.GetRepository<CustomReportFilterGroup>()
                .GetAsQueryable(g => g.ZENDALIXProgramId == programId && (filterGroupId == null || g.CustomReportFilterGroupId == filterGroupId),
                    q => q.OrderBy(g => g.ShortName), null, g => g.CustomReportFilters).ToList();
            return groups.Select(g => new ProgramFilterGroupViewModel
            {
                CustomReportFilterGroupId = g.CustomReportFilterGroupId,
                ShortName = g.ShortName,
                Description = g.Description,
                ProgramId = g.ZENDALIXProgramId,
                IsDefault = g.IsDefault,
                Filters = g.CustomReportFilters.OrderBy(f => f.CustomReportFilterId).Select(f => new ProgramFilterViewModel
                {
                    CustomReportFilterId = f.CustomReportFilterId, FilterField = f.FilterField, FilterType = f.FilterType, FilterValue = f.FilterValue
                }).ToList()
            }).ToList();
        }

        /// <summary>
        /// The fields of a report as the export asks for them: the grid columns of each field by
        /// their prop ids, from the report's formats by display order.
        /// </summary>
        private List<SaveExportableGridFieldDTO> _GetReportFields(int reportId)
        {
            return GetReportFormatByReportId(reportId).Select(f => new SaveExportableGridFieldDTO
            {
                PropId = f.PropId,
                GridRepeatableFields = string.IsNullOrEmpty(f.GridShowFieldArray) ? null
                    : JsonConvert.DeserializeObject<List<int>>(f.GridShowFieldArray).Select(id => new SaveExportableGridFieldDTO { PropId = id }).ToList()
            }).ToList();
        }

        /// <summary>
        /// The values of each prop of each application of the program, by application and prop id.
        /// </summary>
        private Dictionary<int, ILookup<int, string>> _GetValues(int programId)
        {
            return _Query<PropValue>().Where(v => v.ZENDALIXApplication.ZENDALIXProgramId == programId)
                .OrderBy(v => v.PropValueId).Select(v => new { v.ZENDALIXApplicationId, v.PropId, v.DBValue }).ToList()
                .GroupBy(v => v.ZENDALIXApplicationId).ToDictionary(g => g.Key, g => g.ToLookup(v => v.PropId, v => v.DBValue));
        }

        /// <summary>
        /// How the value compares with the filter value for the data type: as dates, numbers or
        /// text; null when either side does not read as the type.
        /// </summary>
        private static int? _Compare(int dataTypeId, string value, string filterValue)
        {
            if (value == null || filterValue == null) return null;
            switch ((Constants.DataTypeEnum)dataTypeId)
            {
                case Constants.DataTypeEnum.DateTime:
                    return DateTime.TryParse(value, UsCulture, DateTimeStyles.None, out var date) && DateTime.TryParse(filterValue, UsCulture, DateTimeStyles.None, out var filterDate)
                        ? date.CompareTo(filterDate) : (int?)null;
                case Constants.DataTypeEnum.Integer:
                case Constants.DataTypeEnum.Money:
                case Constants.DataTypeEnum.Percent:
                case Constants.DataTypeEnum.Year:
                    return decimal.TryParse(value, NumberStyles.Any, UsCulture, out var number) && decimal.TryParse(filterValue, NumberStyles.Any, UsCulture, out var filterNumber)
                        ? number.CompareTo(filterNumber) : (int?)null;
                default:
                    return string.Compare(value.Trim(), filterValue.Trim(), StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Whether the values of the filter's prop pass the filter (see the class remarks).
        /// </summary>
        private static bool _Passes(CustomReportFilter filter, int dataTypeId, List<string> values)
        {
            Func<Func<int, bool>, bool> any = test => values.Any(v => _Compare(dataTypeId, v, filter.FilterValue) is int c && test(c));
            switch (filter.FilterType)
            {
                case "Equals": return any(c => c == 0);
                case "NotEquals": return !any(c => c == 0);
                case "Contains": return values.Any(v => v != null && v.IndexOf((filter.FilterValue ?? "").Trim(), StringComparison.OrdinalIgnoreCase) >= 0);
                case "GreaterThan": return any(c => c > 0);
                case "GreaterThanOrEqual": return any(c => c >= 0);
                case "LessThan": return any(c => c < 0);
                case "LessThanOrEqual": return any(c => c <= 0);
                case "IsEmpty": return values.All(string.IsNullOrWhiteSpace);
                case "IsNotEmpty": return values.Any(v => !string.IsNullOrWhiteSpace(v));
                default: return false;
            }
        }

        /// <summary>
        /// The filter groups of the program among the associations, in their order, each with its
        /// association; the other ids are left out.
        /// </summary>
        private List<(CustomReportFilterGrpRptAssoc Assoc, CustomReportFilterGroup Group)> _GetGroups(int programId, List<CustomReportFilterGroupAssociationDTO> filterGroups)
        {
            var ids = (filterGroups ?? new List<CustomReportFilterGroupAssociationDTO>()).Select(g => g.CustomReportFilterGroupId).ToList();
            var groups = _unitOfWork.GetRepository<CustomReportFilterGroup>()
                .GetAsQueryable(g => g.ZENDALIXProgramId == programId && ids.Contains(g.CustomReportFilterGroupId), null, null, g => g.CustomReportFilters).ToList();
            return (filterGroups ?? new List<CustomReportFilterGroupAssociationDTO>())
                .Select(a => (new CustomReportFilterGrpRptAssoc { CustomReportFilterGroupId = a.CustomReportFilterGroupId, FilterCondition = a.FilterCondition },
                    groups.FirstOrDefault(g => g.CustomReportFilterGroupId == a.CustomReportFilterGroupId)))
                .Where(g => g.Item2 != null).ToList();
        }

        private static bool _IsOr(string filterCondition)
        {
            return string.Equals(filterCondition?.Trim(), "OR", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The filter groups of the export: those of FilterGroupString (JSON of filter group
        /// associations) or else those of the report.
        /// </summary>
        private List<CustomReportFilterGroupAssociationDTO> _GetExportGroups(string filterGroupString, int reportId)
        {
            if (!string.IsNullOrWhiteSpace(filterGroupString))
                return JsonConvert.DeserializeObject<List<CustomReportFilterGroupAssociationDTO>>(filterGroupString);
            return GetAllFilterGroupReportAssocsByReportId(reportId)
                .Select(a => new CustomReportFilterGroupAssociationDTO { CustomReportFilterGroupId = a.CustomReportFilterGroupId, FilterCondition = a.FilterCondition }).ToList();
        }

        /// <summary>
        /// The text of a cell: the values joined by ", ", or for a repeatable grid its rows, each
        /// as its values joined by ", ", joined by "; ".
        /// </summary>
        private static GridReportModelCell _Cell(List<string> values, GridReportModelCellInfo gridInfo)
        {
            if (gridInfo == null) return new GridReportModelCell { Data = string.Join(", ", values) };
            return new GridReportModelCell { Data = string.Join("; ", gridInfo.Rows.Select(r => string.Join(", ", r.Values))), CellInfo = gridInfo };
        }
        #endregion

        #region View models
        /// <summary>
        /// The active programs, with their system, by short name, that the profile may report on:
        /// those it has an active person program in, or every one when it holds "System Admin"
        /// without a program (PeopleService's rule: the privilege named like the profile).
        /// </summary>
        public List<ZENDALIXProgramDTO> GetReportPrograms(int profileId)
        {
            var adminId = (int)Constants.PrivilegeEnum.SystemAdmin;
            var profileNames = _Query<PersonProfile>().Where(p => p.PersonProfileId == profileId).Select(p => p.ShortName);
            var isAdmin = _Query<PersonProgramPrivilege>().Any(p => p.PersonProgramPrivilegeId == adminId && !p.ForPrograms && profileNames.Contains(p.ShortName));
            var personPrograms = _Query<PersonProgram>().Where(pp => pp.PersonProfileId == profileId && pp.Active);
            var programs = _unitOfWork.GetRepository<ZENDALIXProgram>()
                .GetAsQueryable(p => p.Active && (isAdmin || personPrograms.Any(pp => pp.ZENDALIXProgramId == p.ZENDALIXProgramId)),
                    q => q.OrderBy(p => p.ShortName), null, p => p.ZENDALIXSystem).ToList();
            return _mapper.Map<List<ZENDALIXProgramDTO>>(programs);
        }

        /// <summary>
        /// The reports linked to the program by an active association, by short name, each as
        /// GetReportViewModel shows it.
        /// </summary>
        public CustomReportsViewModel GetCustomReportsViewModel(int programId, int profileId)
        {
            var reportIds = _Query<CustomReportProgramAssoc>().Where(a => a.ZENDALIXProgramId == programId && a.Active)
                .Select(a => a.CustomReport).OrderBy(r => r.ShortName).Select(r => r.CustomReportId).ToList();
            return new CustomReportsViewModel { Reports = reportIds.Select(id => GetReportViewModel(id, programId, profileId)).ToList() };
        }

        /// <summary>
        /// The report (a new, empty one for id 0; null for an unknown id) with the program's filter
        /// groups, the groups it uses (by display order), its display options and fields (every
        /// field of the program, those it shows first in their order and selected, each grid field
        /// with its columns) and its report-server parameters (by order) with their saved values.
        /// </summary>
        public ReportViewModel GetReportViewModel(int reportId, int programId, int profileId)
        {
            var report = reportId == 0 ? new CustomReport { AllowDelete = true } : GetById(reportId);
            if (report == null) return null;
            var option = GetAllOptionsByReportId(reportId).FirstOrDefault() ?? new CustomReportOption();
            var formats = GetReportFormatByReportId(reportId).ToList();
            var fields = _GetProgramFields(programId);
            var parameters = GetCustomReportSSRSParametersByReportId(reportId).ToList();
            var parameterPropIds = parameters.Select(p => p.PropId).ToList();
            var parameterProps = _unitOfWork.GetRepository<Prop>().GetAsQueryable(p => parameterPropIds.Contains(p.PropId), null, null, p => p.ElementType).ToList();
            var selectItems = _GetSelectItems(parameterPropIds);

            return new ReportViewModel
            {
                CustomReportId = report.CustomReportId,
                ShortName = report.ShortName,
                Description = report.Title,
                AllowDelete = report.AllowDelete,
                IsSSRS = report.IsSSRS,
                ExportFormats = (report.ExportFormat ?? "").Split(',').Select(f => f.Trim()).Where(f => f.Length > 0).ToList(),
                ProgramFilterGroups = _GetFilterGroups(programId),
                AssociatedFilters = GetAllFilterGroupReportAssocsByReportId(reportId)
                    .Select(a => new ReportFilterGroupViewModel { CustomReportFilterGroupId = a.CustomReportFilterGroupId, FilterCondition = a.FilterCondition }).ToList(),
                GridReportDisplayOptions = new GridReportDisplayOptionsModel
                {
                    CondensedGrid = option.CondensedGrid,
                    WrapTableContents = option.WrapTableContents,
                    ShowApplicationName = option.ShowApplicationName,
                    Fields = fields.OrderBy(f => formats.FindIndex(m => m.PropId == f.Prop.PropId) is int i && i >= 0 ? i : int.MaxValue).Select(f =>
                    {
                        var format = formats.FirstOrDefault(m => m.PropId == f.Prop.PropId);
                        var shown = string.IsNullOrEmpty(format?.GridShowFieldArray) ? new List<int>() : JsonConvert.DeserializeObject<List<int>>(format.GridShowFieldArray);
                        return new GridReportFieldModel
                        {
                            PropertyId = f.Prop.PropId.ToString(),
                            Name = f.Prop.ShortName,
                            Selected = format != null,
                            GridFields = f.Columns.Select(c => new GridReportFieldModel
                            {
                                PropertyId = c.PropId.ToString(), Name = c.ColumnHeaderName ?? c.Prop.ShortName, Selected = shown.Contains(c.PropId)
                            }).ToList()
                        };
                    }).ToList()
                },
                SSRSParameters = parameters.Select(p =>
                {
                    var prop = parameterProps.FirstOrDefault(x => x.PropId == p.PropId);
                    return new SSRSParameterModel
                    {
                        CustomReportSSRSParameterId = p.CustomReportSSRSParameterId,
                        PropId = p.PropId,
                        SSRSParameterName = p.Name,
                        DisplayText = prop == null ? p.Name : _DisplayText(prop),
                        ElementType = prop?.ElementType?.ShortName,
                        IsDate = prop?.DataTypeId == (int)Constants.DataTypeEnum.DateTime,
                        Value = p.SavedValue ?? p.Value,
                        SelectItems = selectItems.TryGetValue(p.PropId, out var items) ? items : new List<ProgramFilterFieldSelectionViewModel>()
                    };
                }).ToList()
            };
        }

        /// <summary>
        /// The filter group of the program with its filters (a new, empty one for id 0; null for an
        /// id that is not one of the program's groups), and the fields a filter may name: the
        /// program's fields allowed in filters, each with its list values.
        /// </summary>
        public ProgramFilterGroupViewModel GetEditFilterGroupViewModel(int filterGroupId, int programId, int profileId)
        {
            var group = filterGroupId == 0
                ? new ProgramFilterGroupViewModel { ProgramId = programId, Filters = new List<ProgramFilterViewModel>() }
                : _GetFilterGroups(programId, filterGroupId).FirstOrDefault();
            if (group == null) return null;
            var props = _GetProgramFields(programId).Select(f => f.Prop).Where(p => p.AllowedInFilter).ToList();
            var selectItems = _GetSelectItems(props.Select(p => p.PropId).ToList());
            group.FilterFields = props.Select(p => new ProgramFilterFieldViewModel
            {
                PropId = p.PropId,
                ShortName = p.ShortName,
                DisplayText = _DisplayText(p),
                Description = p.Description,
                ElementTypeId = p.ElementTypeID,
                DataTypeId = p.DataTypeId,
                SelectItems = selectItems.TryGetValue(p.PropId, out var items) ? items : new List<ProgramFilterFieldSelectionViewModel>()
            }).ToList();
            return group;
        }
        #endregion

        #region Filter groups and reports
        /// <summary>
        /// Adds the filter group (id 0) or replaces the stored group's name, description, default
        /// flag and filters, and commits. Refused, with the reasons, for a group without a short
        /// name or with one over 64 characters, a program that does not exist, an id that is not
        /// one of the program's groups, and a filter whose field is not one of the program's fields
        /// allowed in filters or whose type is not among FilterTypes.
        /// </summary>
        public SaveFilterGroupResponse SaveFilterGroup(SaveFilterGroupDTO saveFilterGroup, PeopleDTO people)
        {
            var reasons = new List<string>();
            var filters = saveFilterGroup.Filters ?? new List<SaveFilterDTO>();
            var programId = saveFilterGroup.ProgramId;
            var repository = _unitOfWork.GetRepository<CustomReportFilterGroup>();
            var group = saveFilterGroup.CustomReportFilterGroupId == 0 ? null
                : repository.GetAsQueryable(g => g.CustomReportFilterGroupId == saveFilterGroup.CustomReportFilterGroupId && g.ZENDALIXProgramId == programId).FirstOrDefault();
            var fieldIds = _GetProgramFields(programId).Where(f => f.Prop.AllowedInFilter).Select(f => f.Prop.PropId.ToString()).ToList();

            if (string.IsNullOrWhiteSpace(saveFilterGroup.ShortName)) reasons.Add("A filter group needs a short name.");
            else if (saveFilterGroup.ShortName.Length > 64) reasons.Add("The short name of a filter group has at most 64 characters.");
            if (!_Query<ZENDALIXProgram>().Any(p => p.ZENDALIXProgramId == programId)) reasons.Add("The program does not exist.");
            if (saveFilterGroup.CustomReportFilterGroupId != 0 && group == null) reasons.Add("The filter group is not one of the program's.");
            if (filters.Any(f => !fieldIds.Contains(f.FilterField?.Trim()))) reasons.Add("A filter names a field that is not one of the program's filter fields.");
            if (filters.Any(f => !FilterTypes.Contains(f.FilterType))) reasons.Add("A filter has an unknown type.");
            if (reasons.Any())
                return new SaveFilterGroupResponse { CustomReportFilterGroupId = saveFilterGroup.CustomReportFilterGroupId, Success = false, SaveFailedReasons = reasons };

            var now = DateTime.Now;
            if (group == null)
                group = repository.Insert(new CustomReportFilterGroup { ZENDALIXProgramId = programId, CreatedById = people.PeopleId, CreatedDateTime = now });
            else
                _DeleteWhere<CustomReportFilter>(f => f.CustomReportFilterGroupId == group.CustomReportFilterGroupId);
            group.ShortName = saveFilterGroup.ShortName.Trim();
            group.Description = saveFilterGroup.Description;
            group.IsDefault = saveFilterGroup.IsDefault;
            group.LastUpdatedById = people.PeopleId;
            group.LastUpdatedDateTime = now;
            _unitOfWork.GetRepository<CustomReportFilter>().InsertRange(filters.Select(f => new CustomReportFilter
            {
                CustomReportFilterGroup = group, FilterField = f.FilterField.Trim(), FilterType = f.FilterType, FilterValue = f.FilterValue,
                CreatedById = people.PeopleId, CreatedDateTime = now, LastUpdatedById = people.PeopleId, LastUpdatedDateTime = now
            }).ToList());
            _unitOfWork.SaveChanges();
            return new SaveFilterGroupResponse { CustomReportFilterGroupId = group.CustomReportFilterGroupId, Success = true, SaveFailedReasons = new List<string>() };
        }

        /// <summary>
        /// Removes the program's filter group with its filters and its links to reports, and
        /// commits; an id that is not one of the program's groups throws.
        /// </summary>
        public void DeleteFilterGroup(DeleteFilterGroupDTO deleteFilterGroup, int profileId)
        {
            var groupId = deleteFilterGroup.CustomReportFilterGroupId;
            var group = _Query<CustomReportFilterGroup>().FirstOrDefault(g => g.CustomReportFilterGroupId == groupId && g.ZENDALIXProgramId == deleteFilterGroup.ProgramId);
            if (group == null) throw new ArgumentException("Invalid id");
            _DeleteWhere<CustomReportFilter>(f => f.CustomReportFilterGroupId == groupId);
            _DeleteWhere<CustomReportFilterGrpRptAssoc>(a => a.CustomReportFilterGroupId == groupId);
            _unitOfWork.GetRepository<CustomReportFilterGroup>().Delete(group);
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Adds the report (id 0: built here, deletable, linked to the program) or updates the
        /// stored one, then replaces its display options, filter groups (in the given order, with
        /// their conditions) and fields (in FieldOrder, those it leaves out after them in the given
        /// order; a grid field keeps the prop ids of its chosen columns), saves the given
        /// report-server parameter values by name, and commits. Refused, with the reasons, for a
        /// report without a short name or with the short name of another report, a program that
        /// does not exist, an unknown id, a filter group that is not one of the program's and a
        /// field that is not one of the program's fields or grid columns.
        /// </summary>
        public SaveCustomReportResponse SaveCustomReport(SaveCustomReportDTO saveCustomReport, PeopleDTO people)
        {
            var reasons = new List<string>();
            var programId = saveCustomReport.ProgramId;
            var reportId = saveCustomReport.CustomReportId;
            var name = saveCustomReport.ShortName?.Trim();
            var groups = saveCustomReport.FilterGroups ?? new List<CustomReportFilterGroupAssociationDTO>();
            var fields = saveCustomReport.ExportableGridFields ?? new List<SaveExportableGridFieldDTO>();
            var programFields = _GetProgramFields(programId);
            var report = reportId == 0 ? null : GetById(reportId);

            if (string.IsNullOrEmpty(name)) reasons.Add("A report needs a short name.");
            else if (_Query<CustomReport>().Any(r => r.ShortName == name && r.CustomReportId != reportId)) reasons.Add("Another report has this short name.");
            if (!_Query<ZENDALIXProgram>().Any(p => p.ZENDALIXProgramId == programId)) reasons.Add("The program does not exist.");
            if (reportId != 0 && report == null) reasons.Add("The report does not exist.");
            if (_GetGroups(programId, groups).Count != groups.Count) reasons.Add("A filter group is not one of the program's.");
            if (fields.Any(f => !programFields.Any(p => p.Prop.PropId == f.PropId
                    && (f.GridRepeatableFields ?? new List<SaveExportableGridFieldDTO>()).All(c => p.Columns.Any(x => x.PropId == c.PropId)))))
                reasons.Add("A field is not one of the program's.");
            if (reasons.Any())
                return new SaveCustomReportResponse { CustomReportId = reportId, Success = false, SaveFailedReasons = reasons };

            var now = DateTime.Now;
            var peopleId = people.PeopleId;
            if (report == null)
            {
                report = _unitOfWork.GetRepository<CustomReport>().Insert(new CustomReport { Virtual = true, AllowDelete = true, CreatedById = peopleId, CreatedDate = now });
                _unitOfWork.GetRepository<CustomReportProgramAssoc>().Insert(new CustomReportProgramAssoc
                {
                    CustomReport = report, ZENDALIXProgramId = programId, Active = true, CreatedById = peopleId, CreatedDateTime = now, LastUpdatedById = peopleId, LastUpdatedDateTime = now
                });
            }
            report.ShortName = name;
            report.Title = saveCustomReport.Description;
            report.LastUpdatedById = peopleId;
            report.LastUpdatedDate = now;
            _unitOfWork.SaveChanges();
            reportId = report.CustomReportId;

            var option = _Query<CustomReportOption>().FirstOrDefault(o => o.CustomReportId == reportId)
                ?? _unitOfWork.GetRepository<CustomReportOption>().Insert(new CustomReportOption { CustomReportId = reportId, CreatedById = peopleId, CreatedDateTime = now });
            option.WrapTableContents = saveCustomReport.WrapTableContents;
            option.CondensedGrid = saveCustomReport.CondensedGrid;
            option.ShowApplicationName = saveCustomReport.ShowApplicationName;
            option.LastUpdatedById = peopleId;
            option.LastUpdatedDateTime = now;

            _DeleteWhere<CustomReportFilterGrpRptAssoc>(a => a.CustomReportId == reportId);
            _unitOfWork.GetRepository<CustomReportFilterGrpRptAssoc>().InsertRange(groups.Select((g, i) => new CustomReportFilterGrpRptAssoc
            {
                CustomReportId = reportId, CustomReportFilterGroupId = g.CustomReportFilterGroupId, FilterCondition = g.FilterCondition, DisplayOrder = i,
                CreatedById = peopleId, CreatedDateTime = now, LastUpdatedById = peopleId, LastUpdatedDateTime = now
            }).ToList());

            var order = saveCustomReport.FieldOrder ?? new List<int>();
            _DeleteWhere<CustomReportFormat>(f => f.CustomReportId == reportId);
            _unitOfWork.GetRepository<CustomReportFormat>().InsertRange(fields
                .OrderBy(f => order.Contains(f.PropId) ? order.IndexOf(f.PropId) : int.MaxValue)
                .Select((f, i) => new CustomReportFormat
                {
                    CustomReportId = reportId, PropId = f.PropId, DisplayOrder = i, IsActive = true,
                    GridShowFieldArray = f.GridRepeatableFields?.Any() == true ? JsonConvert.SerializeObject(f.GridRepeatableFields.Select(c => c.PropId)) : null,
                    CreatedBy = peopleId, CreatedDate = now, ModifiedBy = peopleId, ModifiedDate = now
                }).ToList());

            var parameters = _Query<CustomReportSSRSParameter>().Where(p => p.CustomReportId == reportId).ToList();
            foreach (var value in saveCustomReport.SSRSParameterValues ?? new List<CustomReportSSRSParameterValueDTO>())
                parameters.Where(p => p.Name == value.SSRSParameterName).ToList().ForEach(p => p.SavedValue = value.Value);
            _unitOfWork.SaveChanges();
            return new SaveCustomReportResponse { CustomReportId = reportId, Success = true, SaveFailedReasons = new List<string>() };
        }

        /// <summary>
        /// Removes the report with its options, links to programs and filter groups, formats,
        /// report-server parameters and mail-merge templates (with their fields), and commits; the
        /// filter groups stay with their program. An unknown id, or a report that does not allow
        /// deleting, throws.
        /// </summary>
        public void DeleteCustomReport(int customReportId)
        {
            var report = GetById(customReportId);
            if (report == null) throw new ArgumentException("Invalid id");
            if (!report.AllowDelete) throw new InvalidOperationException("The report does not allow deleting.");
            _DeleteWhere<CustomReportOption>(o => o.CustomReportId == customReportId);
            _DeleteWhere<CustomReportProgramAssoc>(a => a.CustomReportId == customReportId);
            _DeleteWhere<CustomReportFilterGrpRptAssoc>(a => a.CustomReportId == customReportId);
            _DeleteWhere<CustomReportFormat>(f => f.CustomReportId == customReportId);
            _DeleteWhere<CustomReportSSRSParameter>(p => p.CustomReportId == customReportId);
            _DeleteWhere<MailMergeField>(f => f.MailMergeReport.CustomReportId == customReportId);
            _DeleteWhere<MailMergeReport>(m => m.CustomReportId == customReportId);
            _unitOfWork.GetRepository<CustomReport>().Delete(report);
            _unitOfWork.SaveChanges();
        }
        #endregion

        #region Queries
        /// <summary>
        /// The program's applications (not deleted), by id, that the filter groups let through (see
        /// the class remarks); ids that are not the program's groups are left out.
        /// </summary>
        public List<ZENDALIXApplication> GetMatchingApplications(int ProgramId, List<CustomReportFilterGroupAssociationDTO> FilterGroups)
        {
            var groups = _GetGroups(ProgramId, FilterGroups);
            var applications = _Query<ZENDALIXApplication>().Where(a => a.ZENDALIXProgramId == ProgramId && !a.IsDeleted).OrderBy(a => a.ZENDALIXApplicationId).ToList();
            if (!groups.Any()) return applications;
            var propIds = groups.SelectMany(g => g.Group.CustomReportFilters).Select(f => int.TryParse(f.FilterField, out var id) ? id : 0).ToList();
            var dataTypes = _Query<Prop>().Where(p => propIds.Contains(p.PropId)).ToDictionary(p => p.PropId.ToString(), p => p.DataTypeId);
            var values = _GetValues(ProgramId);

            return applications.Where(a =>
            {
                var own = values.TryGetValue(a.ZENDALIXApplicationId, out var v) ? v : Enumerable.Empty<string>().ToLookup(x => 0);
                bool? result = null;
                foreach (var (assoc, group) in groups)
                {
                    var passes = group.CustomReportFilters.All(f => dataTypes.TryGetValue(f.FilterField ?? "", out var dataTypeId)
                        && _Passes(f, dataTypeId, own[int.Parse(f.FilterField)].ToList()));
                    result = result == null ? passes : _IsOr(assoc.FilterCondition) ? result.Value || passes : result.Value && passes;
                }
                return result.Value;
            }).ToList();
        }

        /// <summary>
        /// The number of the program's applications that the filter groups let through, and the
        /// query as text: each group's filters in brackets, "field type 'value'" joined by AND, the
        /// groups joined by their conditions.
        /// </summary>
        public CustomReportQueryViewModel GetCustomReportQueryViewModel(GetCustomReportQueryDTO getCustomReportQuery)
        {
            var groups = _GetGroups(getCustomReportQuery.ProgramId, getCustomReportQuery.FilterGroups);
            var names = _GetProgramFields(getCustomReportQuery.ProgramId).ToDictionary(f => f.Prop.PropId.ToString(), f => f.Prop.ShortName);
            var query = string.Join(" ", groups.Select((g, i) => (i == 0 ? "" : _IsOr(g.Assoc.FilterCondition) ? "OR " : "AND ")
                + "(" + string.Join(" AND ", g.Group.CustomReportFilters.OrderBy(f => f.CustomReportFilterId).Select(f =>
                    (names.TryGetValue(f.FilterField ?? "", out var n) ? n : f.FilterField) + " " + f.FilterType
                    + (f.FilterType == "IsEmpty" || f.FilterType == "IsNotEmpty" ? "" : " '" + f.FilterValue + "'"))) + ")"));
            return new CustomReportQueryViewModel
            {
                Query = query,
                ApplicationCount = GetMatchingApplications(getCustomReportQuery.ProgramId, getCustomReportQuery.FilterGroups).Count
            };
        }

        /// <summary>
        /// The grid of the applications that the filter groups let through: a row per application
        /// (by id) with a cell per column. The filter groups are FilterGroupString (JSON of filter
        /// group associations) or else those of report ReportId; the chosen fields are
        /// SelectedFieldsString (JSON of exportable grid fields, in their order) or else those of
        /// the report. The columns are the application name (ShowApplicationName 1), its current
        /// workflow step (ShowWorkflow), then the chosen fields, selected, and, unless CondensedBit
        /// is 1, every other field of the program, not selected. A grid field's cell holds its rows
        /// (of the chosen columns, or of every column when none is chosen) in CellInfo.
        /// </summary>
        public GridReportModel GetExportableGridReportModel(int ProgramId, string FilterGroupString, string SelectedFieldsString, int CondensedBit, int ShowApplicationName, string ReportId, bool ShowWorkflow)
        {
            int.TryParse(ReportId, out var reportId);
            var chosen = string.IsNullOrWhiteSpace(SelectedFieldsString) ? _GetReportFields(reportId)
                : JsonConvert.DeserializeObject<List<SaveExportableGridFieldDTO>>(SelectedFieldsString);
            var programFields = _GetProgramFields(ProgramId);
            var fields = chosen.Select(c => (Field: programFields.FirstOrDefault(f => f.Prop.PropId == c.PropId), Chosen: c)).Where(f => f.Field != null)
                .Concat(CondensedBit == 1 ? Enumerable.Empty<(ProgramField Field, SaveExportableGridFieldDTO Chosen)>()
                    : programFields.Where(f => chosen.All(c => c.PropId != f.Prop.PropId)).Select(f => (Field: f, Chosen: (SaveExportableGridFieldDTO)null)))
                .ToList();

            var columns = new List<GridReportModelColumn>();
            if (ShowApplicationName == 1) columns.Add(new GridReportModelColumn { data = ApplicationNameColumn, title = "Application Name", selected = true });
            if (ShowWorkflow) columns.Add(new GridReportModelColumn { data = WorkflowColumn, title = "Workflow", selected = true });
            columns.AddRange(fields.Select(f => new GridReportModelColumn { data = "Prop" + f.Field.Prop.PropId, title = f.Field.Prop.ShortName, selected = f.Chosen != null }));

            var applications = GetMatchingApplications(ProgramId, _GetExportGroups(FilterGroupString, reportId));
            var values = _GetValues(ProgramId);
            var containerIds = fields.Where(f => f.Field.ContainerId != null).Select(f => f.Field.ContainerId.Value).ToList();
            var gridValues = _Query<GridRepeatableValue>().Where(v => v.ZENDALIXApplication.ZENDALIXProgramId == ProgramId && containerIds.Contains(v.GridRepeatableContainerPropertyId)).ToList();
            var currentSteps = _Query<WorkflowApplication>().Where(w => w.ZENDALIXApplication.ZENDALIXProgramId == ProgramId).ToList()
                .GroupBy(w => w.ZENDALIXApplicationId).ToDictionary(g => g.Key, g => g.OrderByDescending(w => w.WorkflowApplicationId).First().CurrentStep);
            var stepIds = currentSteps.Values.ToList();
            var stepNames = _Query<WorkflowStep>().Where(s => stepIds.Contains(s.WorkflowStepId)).ToDictionary(s => s.WorkflowStepId, s => s.Name);

            var rows = applications.Select(a =>
            {
                var cells = new List<GridReportModelCell>();
                if (ShowApplicationName == 1) cells.Add(new GridReportModelCell { Data = a.ShortName });
                if (ShowWorkflow) cells.Add(new GridReportModelCell { Data = currentSteps.TryGetValue(a.ZENDALIXApplicationId, out var step) && stepNames.TryGetValue(step, out var stepName) ? stepName : "" });
                foreach (var (field, choice) in fields)
                {
                    var own = values.TryGetValue(a.ZENDALIXApplicationId, out var v) ? v[field.Prop.PropId].ToList() : new List<string>();
                    GridReportModelCellInfo gridInfo = null;
                    if (field.ContainerId != null)
                    {
                        var chosenIds = (choice?.GridRepeatableFields ?? new List<SaveExportableGridFieldDTO>()).Select(c => c.PropId).ToList();
                        var gridColumns = chosenIds.Any() ? field.Columns.Where(c => chosenIds.Contains(c.PropId)).OrderBy(c => chosenIds.IndexOf(c.PropId)).ToList() : field.Columns;
                        var gridRows = gridValues.Where(g => g.ZENDALIXApplicationId == a.ZENDALIXApplicationId && g.GridRepeatableContainerPropertyId == field.ContainerId).GroupBy(g => g.Row).OrderBy(g => g.Key).ToList();
                        gridInfo = new GridReportModelCellInfo
                        {
                            Value = gridRows.Count.ToString(),
                            ColumnNames = gridColumns.Select(c => c.ColumnHeaderName ?? c.Prop.ShortName).ToList(),
                            Rows = gridRows.Select(r => new RepeatableGridRowValues { Values = gridColumns.Select(c => r.FirstOrDefault(g => g.PropId == c.PropId)?.DBValue ?? "").ToList() }).ToList()
                        };
                    }
                    cells.Add(_Cell(own, gridInfo));
                }
                return new GridReportModelRow { ApplicationId = a.ZENDALIXApplicationId, Cells = cells };
            }).ToList();
            return new GridReportModel { Columns = columns, Rows = rows };
        }
        #endregion

        #region Entities
        /// <summary>
        /// The report; null for an unknown id.
        /// </summary>
        public CustomReport GetById(int id)
        {
            return _unitOfWork.GetRepository<CustomReport>().GetById(id);
        }

        /// <summary>
        /// Every filter group; the query runs when enumerated.
        /// </summary>
        public IQueryable<CustomReportFilterGroup> GetAllFilterGroupsAsQueryable()
        {
            return _Query<CustomReportFilterGroup>();
        }

        /// <summary>
        /// Every filter group, orderBy and limit applied in the database; the query runs when
        /// enumerated.
        /// </summary>
        public IQueryable<CustomReportFilterGroup> GetAllFilterGroupsAsQueryable(Func<IQueryable<CustomReportFilterGroup>, IOrderedQueryable<CustomReportFilterGroup>> orderBy = null, int? limit = null)
        {
            return _unitOfWork.GetRepository<CustomReportFilterGroup>().GetAsQueryable(null, orderBy, limit);
        }

        /// <summary>
        /// The report's links to filter groups, by display order.
        /// </summary>
        public IEnumerable<CustomReportFilterGrpRptAssoc> GetAllFilterGroupReportAssocsByReportId(int reportId)
        {
            return _unitOfWork.GetRepository<CustomReportFilterGrpRptAssoc>().Get(a => a.CustomReportId == reportId, q => q.OrderBy(a => a.DisplayOrder));
        }

        /// <summary>
        /// The report's display options, by id.
        /// </summary>
        public IEnumerable<CustomReportOption> GetAllOptionsByReportId(int reportId)
        {
            return _unitOfWork.GetRepository<CustomReportOption>().Get(o => o.CustomReportId == reportId, q => q.OrderBy(o => o.CustomReportOptionId));
        }

        /// <summary>
        /// The report's links to programs, active or not, by id.
        /// </summary>
        public IEnumerable<CustomReportProgramAssoc> GetAllProgramAssocByReportId(int reportId)
        {
            return _unitOfWork.GetRepository<CustomReportProgramAssoc>().Get(a => a.CustomReportId == reportId, q => q.OrderBy(a => a.CustomReportProgramAssocId));
        }

        /// <summary>
        /// The report's active field formats, by display order.
        /// </summary>
        public IEnumerable<CustomReportFormat> GetReportFormatByReportId(int reportId)
        {
            return _unitOfWork.GetRepository<CustomReportFormat>().Get(f => f.CustomReportId == reportId && f.IsActive, q => q.OrderBy(f => f.DisplayOrder));
        }

        /// <summary>
        /// The report's report-server parameters, by order; the query runs when enumerated.
        /// </summary>
        public IQueryable<CustomReportSSRSParameter> GetCustomReportSSRSParametersAsQueryable(int customReportId)
        {
            return _unitOfWork.GetRepository<CustomReportSSRSParameter>().GetAsQueryable(p => p.CustomReportId == customReportId, q => q.OrderBy(p => p.Order));
        }

        /// <summary>
        /// The report's report-server parameters, by order.
        /// </summary>
        public IEnumerable<CustomReportSSRSParameter> GetCustomReportSSRSParametersByReportId(int customReportId)
        {
            return GetCustomReportSSRSParametersAsQueryable(customReportId).ToList();
        }

        /// <summary>
        /// The name of the report's parameter bound to the prop (the first by order); null when none is.
        /// </summary>
        public string GetCustomReportSSRSParameterName(int customReportId, int propId)
        {
            return GetCustomReportSSRSParametersAsQueryable(customReportId).Where(p => p.PropId == propId).Select(p => p.Name).FirstOrDefault();
        }

        /// <summary>
        /// Every reporting data row; the query runs when enumerated.
        /// </summary>
        public IQueryable<ReportMaster> GetAllReportMasterAsQueryable()
        {
            return _Query<ReportMaster>();
        }

        /// <summary>
        /// Every reporting data field; the query runs when enumerated.
        /// </summary>
        public IQueryable<ReportField> GetAllReportFieldsAsQueryable()
        {
            return _Query<ReportField>();
        }

        /// <summary>
        /// Every stored report XML payload; the query runs when enumerated.
        /// </summary>
        public IQueryable<ReportXmlData> GetAllReportXmlDataAsQueryable()
        {
            return _Query<ReportXmlData>();
        }

        /// <summary>
        /// Stages the report data row; it is written by SaveChanges.
        /// </summary>
        public ReportXmlData Add(ReportXmlData entity)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));
            return _unitOfWork.GetRepository<ReportXmlData>().Insert(entity);
        }

        /// <summary>
        /// Stages the removal of the report data rows; they are deleted by SaveChanges.
        /// </summary>
        public void DeleteRange(IEnumerable<ReportXmlData> entities)
        {
            _unitOfWork.GetRepository<ReportXmlData>().DeleteRange(entities);
        }

        /// <summary>
        /// Commits the staged changes of the request's unit of work.
        /// </summary>
        public void SaveChanges()
        {
            _unitOfWork.SaveChanges();
        }
        #endregion
    }
}
