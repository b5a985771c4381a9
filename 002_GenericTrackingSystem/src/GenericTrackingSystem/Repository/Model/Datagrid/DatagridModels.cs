/*
 * Plain data shapes passed between the datagrid admin screens, the grid renderer and the cell-save
 * endpoints, and none of the classes holds logic. Admin list and edit view models wrap grid
 * details whose props carry ids both as comma-separated strings and as integer lists. A rendered
 * grid is described by DatagridGridConfigDTO, whose columns nest validations, footer settings,
 * list options and business rules. Paging requests and responses use DataTables field names. Edits
 * arrive in one of three shapes: a single cell, one row of cells, or a batch of upserts plus row
 * deletions.
 */
using System;
using System.Collections.Generic;
using GenericTrackingSystem.Repository.Model.Datagrid;

namespace GenericTrackingSystem.Repository.Model.Datagrid
{
    // ========= Admin grids =========
    public class DatagridAdminListViewModel
    {
        /// <summary>
        /// Collection properties initialised with new() start empty rather than null, so callers
        /// can add or enumerate without a null check unless a deserializer or caller assigns null.
        /// </summary>
        public List<DatagridAdminListItemDTO> Datagrids { get; set; } = new();
    }

    /// <summary>
    /// PropCount is a stored count of its own, and nothing in this class derives it from a props
    /// list.
    /// </summary>
    public class DatagridAdminListItemDTO
    {
        public int GridRepeatableId { get; set; }
        public string GridTitle { get; set; }
        public string GridCaption { get; set; }
        public int PropCount { get; set; }
        public List<DatagridSectionInfoDTO> Sections { get; set; } = new();
        public DatagridConfigDTO Config { get; set; }
    }

    public class DatagridSectionInfoDTO
    {
        public int SectionId { get; set; }
        public string SectionName { get; set; }
        public string ProgramName { get; set; }
    }

    /// <summary>
    /// Datagrid holds the grid being edited, while the three lists carry candidate props,
    /// validations and classes by id and short name.
    /// </summary>
    public class DatagridAdminEditViewModel
    {
        public DatagridAdminDetailDTO Datagrid { get; set; }
        public List<DatagridAdminPropOptionDTO> Props { get; set; } = new();
        public List<DatagridAdminValidationDTO> ElementValidations { get; set; } = new();
        public List<DatagridAdminClassDTO> ElementClasses { get; set; } = new();
        public DatagridConfigDTO Config { get; set; }
    }

    public class DatagridAdminDetailDTO
    {
        public int GridRepeatableId { get; set; }
        public string GridTitle { get; set; }
        public string GridCaption { get; set; }
        public List<DatagridAdminGridPropDTO> GridRepeatableProps { get; set; } = new();
    }

    public class DatagridAdminGridPropDTO
    {
        public int PropId { get; set; }
        public int DisplayOrder { get; set; }
        public string ColumnHeaderName { get; set; }
        public int? ColumnWidth { get; set; }
        /// <summary>
        /// Validation, class and footer-validation ids exist twice, as strings such as "3,7" and as
        /// lists such as [3, 7]. No code here keeps each pair in step, so a reader must use
        /// whichever form its producer filled.
        /// </summary>
        public string ElementValidationIds { get; set; } // comma-separated
        public string ElementClassIds { get; set; }      // comma-separated
        public bool IsInternalUseOnly { get; set; }
        public bool IsDoNotCopy { get; set; }
        /// <summary>
        /// Null leaves the column without a footer prop.
        /// </summary>
        public int? FooterPropId { get; set; }
        public string FooterElementValidationIds { get; set; } // comma-separated
        public List<int> ElementValidationIdList { get; set; } = new();
        public List<int> ElementClassIdList { get; set; } = new();
        public List<int> FooterElementValidationIdList { get; set; } = new();
    }

    public class DatagridAdminPropOptionDTO
    {
        public int PropId { get; set; }
        public string ShortName { get; set; }
        public DatagridAdminElementTypeDTO ElementType { get; set; }
    }

    public class DatagridAdminElementTypeDTO
    {
        public int ElementTypeId { get; set; }
        public string ShortName { get; set; }
    }

    public class DatagridAdminValidationDTO
    {
        public int ElementValidationId { get; set; }
        public string ShortName { get; set; }
        public string Parameter { get; set; }
    }

    public class DatagridAdminClassDTO
    {
        public int ElementClassId { get; set; }
        public string ShortName { get; set; }
    }

    // POST body for save operations
    public class DatagridAdminSaveDTO
    {
        public int? GridRepeatableId { get; set; }         // null => create new
        public string GridTitle { get; set; }
        public string GridCaption { get; set; }
        /// <summary>
        /// Unlike the view models, GridRepeatableProps has no initialiser, so it is null when the
        /// POST body omits it.
        /// </summary>
        public List<DatagridAdminGridPropDTO> GridRepeatableProps { get; set; }
    }

    // For rendering a whole grid
    public class DatagridGridConfigDTO
    {
        public int GridRepeatableId { get; set; }
        public string GridTitle { get; set; }
        public string GridCaption { get; set; }
        public DatagridConfigDTO Config { get; set; }
        public List<DatagridColumnConfigDTO> Columns { get; set; } = new();
    }
    // ====== Datagrid Business Rules ====== //

    public class DatagridBusinessRuleDTO
    {
        /// <summary>
        /// TargetPropIds, GridIds and SectionIds are integer lists, while ConditionIds stays a
        /// single string whose format this class does not define.
        /// </summary>
        public string FunctionCall { get; set; }
        public List<int> TargetPropIds { get; set; } = new List<int>();
        public string Value { get; set; } // required or link to property name
        public string ConditionIds { get; set; }

        public string Message { get; set; }
        public List<int> GridIds { get; set; } = new List<int>();
        public List<int> SectionIds { get; set; } = new List<int>();
    }


    public class DatagridConfigDTO
    {
        public int DatagridConfigId { get; set; }
        public int GridRepeatableId { get; set; }
        /// <summary>
        /// The modes are plain ints, so a value outside the listed codes is accepted here, and
        /// PageSize likewise has no bound in this class.
        /// </summary>
        public int SaveMode { get; set; }          // 1=AUTO,2=BATCH,3=MANUAL (per design)
        public int AddRowMode { get; set; }        // 1=INLINE,2=MODAL (per design)
        public int PageSize { get; set; }
        public bool EnableSearch { get; set; }
        public bool EnableColumnFilters { get; set; }
        public bool EnableSorting { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }

    // A cell item used by the UI and returned by the server
    public class DatagridCellDTO
    {
        /// <summary>
        /// GridRepeatableValueId and RowVersion pin one stored cell version, which a later save
        /// sends back so that a stale copy can be told apart.
        /// </summary>
        public int GridRepeatableValueId { get; set; }
        public string DbValue { get; set; }       // may be null if no row yet
        public byte[] RowVersion { get; set; }   // timestamp bytes
    }

    // Column metadata for column-level validation
    public class DatagridColumnValidationDTO
    {
        public int ElementValidationId { get; set; }
        public int ElementValidationTypeId { get; set; }
        public string ValidationType { get; set; }      // e.g., "Required", "Numeric", "MaxChars", "Regex"
        public string Parameter { get; set; }         // JSON blob or simple string
    }

    // UI options for drop-down/radio/check columns
    public class DatagridListValueDTO
    {
        public string Value { get; set; }
        public string Text { get; set; }
    }

    public class DatagridColumnFooterDTO
    {
        /// <summary>
        /// DatagridFooterValueDTO repeats the three calculation fields below and adds the computed
        /// result.
        /// </summary>
        public int FooterPropId { get; set; }
        public string PropCalcFormula { get; set; }
        public string PropCalcActionName { get; set; }        // e.g., "sfAutoBalanceBudget"
        public List<int> PropCalcPropIds { get; set; } = new();
        public List<DatagridColumnValidationDTO> Validations { get; set; } = new();
    }

    public class DatagridColumnConfigDTO
    {
        public int PropId { get; set; }
        public string Field { get; set; }
        public string HeaderName { get; set; }
        public int ElementTypeId { get; set; }
        public string ElementTypeShortName { get; set; } // e.g., "TEXT","NUMBER","DROPDOWN","CHECK","RADIO","DATE"
        public int DisplayOrder { get; set; }
        public int? ColumnWidth { get; set; }
        public bool Editable { get; set; }
        public bool IsInternalUseOnly { get; set; }
        public bool IsDoNotCopy { get; set; }
        public List<DatagridColumnValidationDTO> Validations { get; set; } = new();
        /// <summary>
        /// Class names arrive here as strings, not as the integer ids used on the admin side.
        /// </summary>
        public List<string> ElementClasses { get; set; } = new();
        public DatagridColumnFooterDTO Footer { get; set; }
        /// <summary>
        /// ListValues is the one list on this class left null by default, so code must null-check
        /// it before reading options, unlike Validations or ElementClasses.
        /// </summary>
        public List<DatagridListValueDTO> ListValues { get; set; } // null if not a list
        public int DataTypeId { get; set; }
        public bool Required { get; set; }
        public string PlaceHolder { get; set; }
        public string DefaultValue { get; set; }
        public List<int> PropCalcPropIds { get; set; } = new();
        public string Description { get; set; }
        public string ShortName { get; set; }
        public bool IsMultiValue { get; set; }               // for PropId=0_##
        public string ListOrientation { get; set; }          // "horizontal"/"vertical"

        public string IconClass { get; set; }                // e.g. "fas fa-info-circle"
        public string IconAlignment { get; set; }            // e.g. "left"|"center"|"right"
        /// <summary>
        /// AccessLevel, EditableWhileLocked and Editable are three separately settable properties,
        /// and nothing in this class derives one from another.
        /// </summary>
        public int AccessLevel { get; set; }                // 1=viewable, 2=editable, 3=editable-while-locked
        public bool EditableWhileLocked { get; set; }       // true when AccessLevel == 3

        public string PropCalcActionValue { get; set; }
        public string OnChangeString { get; set; }
        public string DataAttributeString { get; set; }
        public List<DatagridBusinessRuleDTO> BusinessRules { get; set; } = new List<DatagridBusinessRuleDTO>();

    }

    // Footer/aggregate values
    public class DatagridFooterValueDTO
    {
        /// <summary>
        /// FooterControl reuses the full column config type, so a footer cell carries the same
        /// settings as a body column.
        /// </summary>
        public int FooterPropId { get; set; }                // PropId for footer property
        public DatagridColumnConfigDTO FooterControl { get; set; } // full footer Element config
        public string ComputedValue { get; set; }

        public string PropCalcFormula { get; set; }
        public string PropCalcActionName { get; set; }
        public List<int> PropCalcPropIds { get; set; } = new();
    }

    public class DatagridFooterDTO
    {
        /// <summary>
        /// Adding an existing key with Add throws, while assigning through the indexer replaces the
        /// earlier entry.
        /// </summary>
        public Dictionary<string, DatagridFooterValueDTO> FooterRow { get; set; } = new();
    }

    public class DataTablesRequestDTO
    {
        public int Draw { get; set; }
        /// <summary>
        /// Start is a zero-based row offset and Length the page size, so Start=20 and Length=10 ask
        /// for the rows at positions 20 through 29.
        /// </summary>
        public int Start { get; set; }
        public int Length { get; set; }
        /// <summary>
        /// Search, Order and Columns have no initialiser and are null when the request omits them.
        /// </summary>
        public DataTablesSearch Search { get; set; }
        public List<DataTablesOrder> Order { get; set; }
        public List<DataTablesColumn> Columns { get; set; }
        /// <summary>
        /// These two fields are additions to the DataTables request that scope the query to one
        /// grid container within one application.
        /// </summary>
        public int ContainerPropertyId { get; set; }
        public int ApplicationId { get; set; }
    }

    public class DataTablesSearch
    {
        public string Value { get; set; }
        public bool Regex { get; set; }
    }

    public class DataTablesOrder
    {
        /// <summary>
        /// Column is an index into the request's Columns list, and Dir gives the direction.
        /// </summary>
        public int Column { get; set; }
        public string Dir { get; set; }
    }

    public class DataTablesColumn
    {
        public string Data { get; set; }
        public string Name { get; set; }
        public bool Searchable { get; set; }
        public bool Orderable { get; set; }
        public DataTablesSearch Search { get; set; }
    }

    public class DataTablesResponseDTO
    {
        /// <summary>
        /// JsonProperty pins the lower-case names the client reads, regardless of the serializer's
        /// naming settings.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("draw")]
        public int Draw { get; set; }

        [Newtonsoft.Json.JsonProperty("recordsTotal")]
        public int RecordsTotal { get; set; }

        [Newtonsoft.Json.JsonProperty("recordsFiltered")]
        public int RecordsFiltered { get; set; }

        /// <summary>
        /// Error is left out of the JSON entirely while it is null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("error", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Error { get; set; }

        /// <summary>
        /// Data starts empty, so a response with no rows serialises as an empty array rather than
        /// null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("data")]
        public List<Dictionary<string, object>> Data { get; set; }
          = new List<Dictionary<string, object>>();
    }

    /// <summary>
    /// A single-cell save carries its own container, application and person context, unlike the
    /// items of row and batch saves.
    /// </summary>
    public class CellSaveDTO
    {
        public int GridRepeatableValueId { get; set; }      // existing id (0 for new)
        public int ContainerPropertyId { get; set; }        // PropId for the repeatable grid container
        public int PropId { get; set; }                     // column PropId
        public int ApplicationId { get; set; }              // context
        public int Row { get; set; }
        public string DbValue { get; set; }
        public byte[] RowVersion { get; set; }              // timestamp for concurrency
        public int PeopleId { get; set; }                   // who is saving (if you track it)

        // optional questionId
        public int? QuestionId { get; set; }
    }

    /// <summary>
    /// The item has no context fields, because ContainerPropertyId, ApplicationId and PeopleId come
    /// from the enclosing RowSaveDTO or BatchSaveDTO.
    /// </summary>
    public class CellUpsertItemDTO
    {
        public int GridRepeatableValueId { get; set; }      // 0 if new
        public int PropId { get; set; }
        public int Row { get; set; }
        public string DbValue { get; set; }
        public byte[] RowVersion { get; set; }              // only required for updates
        // optional – usually null, but can be provided.
        public int? QuestionId { get; set; }
    }

    public class RowSaveDTO
    {
        public int ContainerPropertyId { get; set; }
        public int ApplicationId { get; set; }
        /// <summary>
        /// Row appears both here and on each cell, and nothing in these classes ties the two values
        /// together.
        /// </summary>
        public int Row { get; set; }
        public int PeopleId { get; set; }
        public List<CellUpsertItemDTO> Cells { get; set; } = new();
    }

    public class BatchSaveDTO
    {
        public int ContainerPropertyId { get; set; }
        public int ApplicationId { get; set; }
        public int PeopleId { get; set; }
        /// <summary>
        /// Upserts and DeleteRows both start empty, so a batch holding only deletions or only
        /// upserts needs no null entries.
        /// </summary>
        public List<CellUpsertItemDTO> Upserts { get; set; } = new();

        // delete whole logical rows
        public List<int> DeleteRows { get; set; } = new();
    }
}
