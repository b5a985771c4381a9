/*
 * Holds the application's shared names and numbers: key strings for session and page controls,
 * property display names, status strings, element-type, privilege and other enums, and a few
 * values read from app settings with fallbacks. The config-backed values are static, so they are
 * read once when the type initializes, and later setting changes are not seen until the app domain
 * restarts. Several members refer to one another by number, chiefly the element-type lists, which
 * hold ElementTypeEnum values rather than positions.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web.UI;

namespace GenericTrackingSystem.Utilities
{
    public static class Constants
    {
        // Session tokens
        public const string tokenUserEmail = "userEmail";
        /// <summary>
        /// These are key names, not values, and each must keep distinct text, since two equal
        /// strings would address the same entry.
        /// </summary>
        public const string tokenGranteeName = "granteeName";
        public const string tokenUserName = "userName";

        //Batch account defaults
        public const string granteeDefaultPwd = "<DEFAULT_GRANTEE_PASSWORD>"; 
        public const string granteeDefaultRoleLowerTogether = "chdreporting"; // lowercase role name without separators
        public const int granteeDefaultCreatedBy = 34; // 34 is for the system as a whole. 

        //Sets types that can be both input and filter search criteria for Reporting Grantee batch file entry, most common set types
        public static IReadOnlyList<string> listElementTypes = new List<string> { "Multi-Select", "DropDown", "Radiobutton", "CheckboxList" }.AsReadOnly();
        /// <summary>
        /// This list is in the same order as listElementTypes, holding MultSelect 13, DropDown 3,
        /// RadioButton 11 and CheckboxList 22, so index i in one list matches index i in the other.
        /// The AsReadOnly wrapper throws on Add or Remove.
        /// </summary>
        public static IReadOnlyList<int> ListElementTypeIds = new List<int> { (int)ElementTypeEnum.MultSelect, (int)ElementTypeEnum.DropDown, (int)ElementTypeEnum.RadioButton, (int)ElementTypeEnum.CheckboxList }.AsReadOnly();

        // System admin
        public const string adminUser = "DRANEBEXAdmin";

        // Quick search dashboard control tokens
        public const string dropdownFilterOptions = "dropdownFilterOptions";
        public const string dropdownFilterSelection = "dropdownFilterSelection";
        public const string searchFilterSelection = "searchFilterSelection";
        public const string searchFilterProgram = "searchFilterProgram";

        // Layout.master.cs tokens
        public const string currentDashboardPage = "currentDashboardPage";
        public const string dataTablesPageChoice = "dataTablesPageChoice";
        public const string dataTablesLengthChoice = "dataTablesLengthChoice";
        public const string dataTablesProgramChoice = "dataTablesProgramChoice";

        // Session Control
        public const string sessionExpirationDate = "sessionExpirationDate"; // SessionControl obj.
        /// <summary>
        /// Falls back to 30 when the SessionExpirationInMinutes setting is absent, because null
        /// fails TryParse, or when it is not an integer, such as "30m". Any parsable value,
        /// including 0 or a negative number, is taken as is.
        /// </summary>
        public static readonly int SESSION_EXPIRATION_IN_MINUTES = int.TryParse(
            ConfigurationManager.AppSettings["SessionExpirationInMinutes"],
            out var sessionExpirationInMinutes)
            ? sessionExpirationInMinutes
            : 30;

        // Workflow status, timestamp
        public const string workflowStatusPropName = "Workflow Status";
        public const string workflowTimeStampPropName = "Workflow Timestamp";

        // Program/missing date time formatting
        public const string dashboardDateTimeFormat = "MM/dd/yyyy hh:mm:ss tt";

        // Batch loading statuses
        public const string batchStatusStarted = "Started";
        /// <summary>
        /// There are two separate sets: Started, Ended and Aborted, and the "Batch ..." phrases.
        /// Aborted and Batch Aborted are different strings, so a reader must compare with the same
        /// constant the writer used.
        /// </summary>
        public const string batchStatusEnded = "Ended";
        public const string batchStatusAborted = "Aborted";
        public const string batchInitialized = "Batch Initialized";
        public const string batchProcessed = "Batch Processed";
        public const string batchAborted = "Batch Aborted";

        // Placeholder for email tokens
        public const string programNameStr = "programName";
        public const string applicationNameStr = "applicationName";
        public const string customCommentsStr = "customComments";

        // Workflow email configuration URLs
        public const string partnerPortalURL = "partnerPortalURL";
        /// <summary>
        /// These hold key names, not the URL, account or flag values themselves.
        /// </summary>
        public const string doNotReplyAccount = "DoNotReplyAccount";
        public const string isLocalTestingEnabled = "isLocalTestingEnabled";

        public const string prop = "Prop";
        public const string contactEmailProp = "Contact Email";
        public const string granteeNameProp = "Grantee Name";
        public const string lastUpdatedByProp = "Last Updated By";
        public const string applicationCreator = "Application Created By";
        public const string applicationCreatorEmail = "Application Created By Email";

        // LoggedActionCategory for emails
        public const string auditEmailAction = "AuditEmail";

        /// <summary>
        /// Values differ from the identifiers in casing and separators. For example, APP_STATUS is
        /// "AppStatus" and GA_CL_MAILED_DATE is "GA_CLMailedDate", so use the constant rather than
        /// deriving the text from the name.
        /// </summary>
        public class FieldNames
        {
	        public const string ESAID = "ESAID";
	        public const string FY = "FY";
	        public const string APP_STATUS = "AppStatus";
	        public const string BOARD_APPROVAL_DATE = "BoardApprovalDate";
	        public const string GRANT_AMOUNT = "GrantAmount";
	        public const string LOAN_AMOUNT = "LoanAmount";
	        public const string JOBS_TO_BE_CREATED = "JobsToBeCreated";
	        public const string PRIVATE_INVESTMENT = "PrivateInvestment";
	        public const string FORMER_USE = "FormerUse";
	        public const string RECOMMENDATIONS = "Recommendations";
	        public const string PROJECT_DESCRIPTION = "ProjectDescription";
	        public const string SITE_DESCRIPTION = "SiteDescription";
	        public const string GA_CL_MAILED_DATE = "GA_CLMailedDate";
	        public const string GA_CL_RECEIVED_DATE = "GA_CLReceivedDate";
	        public const string GA_EXECUTED_DATE = "GA_ExecutedDate";
	        public const string CL_SENT_TO_LI_DATE = "CL_SentTo_LIDate";
	        public const string LOAN_CLOSING_DATE = "LoanClosingDate";
	        public const string AUDIT_CANCEL_CHECKS_DATE = "Audit_CancelChecksDate";
	        public const string FINAL_CHECK_DATE = "FinalCheckDate";
            public const string SCORE = "Score";
        }

        // Dashboard features
        public const string pageFeatureSearch = "Search";
        public const string pageFeatureButtonRow = "Button Row";
        public const string pageFeatureDetailLock = "Lock";
        public const string pageFeatureDetailArchive = "Archive";
        public const string pageFeatureDetailDelete = "Delete";
        /// <summary>
        /// The identifier keeps the spelling pageFeaturePagingLenth, while its value reads "Paging
        /// Length".
        /// </summary>
        public const string pageFeaturePagingLenth = "Paging Length";
        public const string pageFeaturePaging = "Paging";

        // Dashboard
        public const string dashboardNavigation = "DashboardSideNavigation";
        public const string adminNavigation = "AdminNavigation";

        // Admin for ALL Programs (quick search)
        public const int AllPrograms = 999;

        // Element types (field types)
        public static int[] excludedElementTypes = new int[] { 1, 5, 6, 14, 19, 20, 29, 25 };
        /// <summary>
        /// This list holds thirteen names, more than the eight ids in excludedElementTypes.
        /// Calculated, Repeating Data Grid, File Uploader, Tab and Questionnaire appear only here.
        /// Entries are spaced display names, such as "System Id" for SystemId, so Enum.Parse would
        /// fail on the multi-word ones.
        /// </summary>
        public static readonly string[] CsvExcludedElementTypeShortNames = new[]
        {
            "Label",
            "File",
            "Hidden",
            "DataGrid",
            "System Id",
            "Calculated",
            "Repeating Data Grid",
            "Button",
            "Hyperlink",
            "File Uploader",
            "Tab",
            "Comment Box",
            "Questionnaire"
        };

        // CSV import safety thresholds
        public static readonly int CsvImportMaxRows = int.TryParse(
            ConfigurationManager.AppSettings["CsvImportMaxRows"],
            out var csvImportMaxRows)
            ? csvImportMaxRows
            : 50;

        // Canonical CSV delimiter for application-level CSV import/export behavior.
        public const char CsvImportDelimiter = ',';

        // Validation type for required elements
        public const string RequiredElementValidationId = "2";

        // Element types
        public enum ElementTypeEnum
        {
            /// <summary>
            /// Ids are explicit and not in declaration order (DataGrid is 29). ListElementTypeIds
            /// and excludedElementTypes hold these numbers, not positions; excludedElementTypes' 1,
            /// 5, 6, 14, 19, 20, 29 and 25 are Label, File, Hidden, SystemId, Button, Hyperlink,
            /// DataGrid and CommentBox. Renumbering a member changes what those lists refer to.
            /// </summary>
            Label = 1,
            TextBox = 2,
            DropDown = 3,
            TextArea = 4,
            File = 5,
            Hidden = 6,
            DataGrid = 29,
            /// <summary>
            /// Ids 7 to 10, 16, 17 and 21 are unused. Casting one of them to ElementTypeEnum still
            /// succeeds but matches no named member.
            /// </summary>
            RadioButton = 11,
            CheckBox = 12,
            MultSelect = 13,
            SystemId = 14,
            Calculated = 15,
            RepeatingDataGrid = 18,
            Button = 19,
            Hyperlink = 20,
            FileUploader = 23,
            /// <summary>
            /// This member is declared after FileUploader (23) although its id is 22. Only the
            /// explicit number matters for casts and for the lists above.
            /// </summary>
            CheckboxList = 22,
            RichTextEditor = 24,
            CommentBox = 25,
            Tab = 26,
            Score = 27,
            Questionnaire = 28,
        };

        /// <summary>
        /// This value is lowercase, unlike "File Uploader" in CsvExcludedElementTypeShortNames, so
        /// an ordinal comparison between the two does not match.
        /// </summary>
        public const string FileUploader = "file uploader";

        // Program access
        public enum AccessEnum
        {
            /// <summary>
            /// Members are numbered from 1, so default(AccessEnum), which is 0, names no member.
            /// </summary>
            AllUsersData = 1,
            OnlyUsersData = 2,
            UserProfileData = 3
        }

        // Read privileges
        public enum PrivilegeEnum
        {
            /// <summary>
            /// Unset is 0, the value a PrivilegeEnum field holds before assignment. The numbers are
            /// not a strict rank: a greater-than test treats Grantee (6) and EditableWhileLocked
            /// (7) as above SystemAdmin (4).
            /// </summary>
            Unset = 0,
            ReadOnly = 1,
            Editable = 2,
            EditableWithDelete = 3,
            SystemAdmin = 4,
            Supervisor = 5,
            Grantee = 6,
            EditableWhileLocked = 7
        }

        // Period prop id of yearly period
        public static int YearlyPeriodPropId = int.Parse(Properties.Resources.YearlyPeriodPropId);

        // Authentication types
        public const string AuthType_ActiveDirectory = "ActiveDirectory";
        public const string AuthType_KeystoneLogin = "KeystoneLogin";

        // Data type
        public enum DataTypeEnum
        {
            Text = 1,
            Integer = 2,
            DateTime = 3,
            Money = 4,
            /// <summary>
            /// Number 5 is skipped, since Money is 4 and Percent is 6, and 0 is not a member.
            /// </summary>
            Percent = 6,
            Boolean = 7,
            Year = 8,
            WorkflowEmail = 9
        }

        // File types
        public enum FileTypesEnum
        {
            Excel = 1,
            PDF = 2,
            CSV = 3,
            Doc = 4
        }

        // Person profile
        public enum PersonProfileEnum
        {
            /// <summary>
            /// The ids are fixed at 17 and 20 rather than counted from 1, so they must not be
            /// renumbered to close the gap.
            /// </summary>
            Global = 17,
            CHDReporting = 20
        }

        public enum PropCalcActionTypeEnum
        {
            /// <summary>
            /// This is the only member, and its identifier is spelled BusniessRule.
            /// </summary>
            BusniessRule = 1 //apply business rules 
        }

        // Program types
        public enum ProgramTypeEnum
        {
            /// <summary>
            /// Like most enums here it starts at 1, so an unset ProgramTypeEnum is 0 and matches
            /// neither member.
            /// </summary>
            Reporting = 1,
            Monitoring = 2
        }
    }
}
