/*
 * Checks the custom report routes over data the constructor writes straight to the database. That
 * data is a fresh program with three applications, six props, a Sites grid whose rows belong to
 * Alpha, and a Review workflow with Alpha at its step. xUnit builds a new instance for each test,
 * so every test gets its own program and its own ids in the fields. Small helpers save filter
 * groups, query over groups and fetch the exportable grid; the tests compare counts, columns and
 * cells with the staged values.
 */
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>
    /// The custom report routes, signed in as the administrator, on the started site, over a program of its own whose
    /// props (placed in a section, one a repeatable grid), applications, prop values, grid values and workflow step are
    /// the tests' own input (no route of these jobs creates them).
    /// </summary>
    public class CustomReportJobsTests : SiteJobs
    {
        /// <summary>
        /// The PropIds of the six props, assigned once SaveChanges has given them ids. _site is the
        /// grid column and _sites is its container prop.
        /// </summary>
        private readonly int _program, _status, _amount, _decided, _notes, _sites, _site;
        /// <summary>
        /// The ApplicationIds of Alpha, Beta and Gamma.
        /// </summary>
        private readonly int _alpha, _beta, _gamma;

        public CustomReportJobsTests(SiteFixture site) : base(site)
        {
            // The GUID in the name keeps each test's program unique.
            _program = CreateProgram("CR " + Guid.NewGuid().ToString("N"));
            (_alpha, _beta, _gamma) = (CreateApplication(_program, "Alpha"), CreateApplication(_program, "Beta"), CreateApplication(_program, "Gamma"));
            using (var model = Site.Model())
            {
                var now = DateTime.Now;
                var section = model.Sections.Add(new Section { ZENDALIXProgramId = _program, ShortName = "Main", Description = "Main", CreatedDateTime = now, LastUpdatedDateTime = now });
                // Adds a prop and, unless placed is false, a PropFormat that puts it in the Main
                // section. inFilter sets AllowedInFilter, and the element and data type numbers
                // are stored as they are given.
                Prop NewProp(string name, int elementType, int dataType, bool placed = true, bool inFilter = true)
                {
                    var prop = model.Props.Add(new Prop { ShortName = name, Description = name, ElementTypeID = elementType, DataTypeId = dataType, AllowedInFilter = inFilter, CreatedDateTime = now, LastUpdatedDateTime = now });
                    if (placed) model.PropFormats.Add(new PropFormat { Section = section, Prop = prop, ShortName = name, CreatedDateTime = now, LastUpdatedDateTime = now });
                    return prop;
                }
                // Site is left out of the section and is reached only as a grid column. Notes is
                // placed but not allowed in filters, which is why the fresh filter fields list
                // only Amount, Decided, Sites and Status.
                var props = new[] { NewProp("Status", 2, 1), NewProp("Amount", 2, 4), NewProp("Decided", 2, 3), NewProp("Notes", 4, 1, inFilter: false), NewProp("Sites", 18, 5), NewProp("Site", 2, 1, placed: false) };
                void Value(int application, Prop prop, string value) => model.PropValues.Add(new PropValue { ZENDALIXApplicationId = application, Prop = prop, DBValue = value, CreatedDateTime = now, LastUpdatedDateTime = now });
                Value(_alpha, props[0], "Open"); Value(_alpha, props[1], "1,500"); Value(_alpha, props[2], "03/01/2024");
                Value(_beta, props[0], "Closed"); Value(_beta, props[1], "200"); Value(_beta, props[2], "2024-06-30");
                // Gamma has no Decided value. Its Status " open", with a leading space and lower
                // case, still matches "open" in the report test, and its Amount "n/a" is not a
                // number.
                Value(_gamma, props[0], " open"); Value(_gamma, props[1], "n/a");

                // The grid has one column, the Site prop. Only Alpha has rows, two of them, which
                // the condensed export joins as "North lot; South lot".
                var grid = model.GridRepeatable.Add(new GridRepeatable { GridTitle = "Sites", CreatedDateTime = now, LastUpdatedDateTime = now });
                model.GridRepeatableProp.Add(new GridRepeatableProp { GridRepeatable = grid, Prop = props[5], ColumnHeaderName = "Site name", DisplayOrder = 1, CreatedDateTime = now, LastUpdatedDateTime = now });
                var container = model.GridRepeatableContainerProperty.Add(new GridRepeatableContainerProperty { GridRepeatable = grid, Prop = props[4], CreatedDateTime = now, LastUpdatedDateTime = now });
                foreach (var (row, name) in new[] { (1, "North lot"), (2, "South lot") })
                    model.GridRepeatableValue.Add(new GridRepeatableValue { GridRepeatableContainerProperty = container, ZENDALIXApplicationId = _alpha, Prop = props[5], Row = row, DBValue = name, CreatedDateTime = now, LastUpdatedDateTime = now });

                var workflow = model.Workflow.Add(new Workflow { Name = "Review", Description = "Review", ZENDALIXProgramId = _program, Active = true });
                var step = model.WorkFlowStep.Add(new WorkflowStep { Name = "Under review", Description = "Under review", Prop = props[0], Workflow = workflow });
                // The first SaveChanges gives the step its WorkflowStepId, which CurrentStep then
                // takes as a plain number.
                model.SaveChanges();
                model.WorkflowApplication.Add(new WorkflowApplication { ZENDALIXApplicationId = _alpha, Workflow = workflow, CurrentStep = step.WorkflowStepId, CreatedDateTime = now, LastUpdatedDateTime = now });
                model.SaveChanges();
                (_status, _amount, _decided, _notes, _sites, _site) = (props[0].PropId, props[1].PropId, props[2].PropId, props[3].PropId, props[4].PropId, props[5].PropId);
            }
        }

        /// <summary>
        /// Each filter's field is sent as its PropId in text, and the raw answer is returned so
        /// that refusals can be read.
        /// </summary>
        private JToken SaveGroup(string name, params (int Field, string Type, string Value)[] filters) =>
            Json(Post("api/CustomReports/SaveFilterGroup", new { ShortName = name, ProgramId = _program, Filters = filters.Select(f => new { FilterField = f.Field.ToString(), FilterType = f.Type, FilterValue = f.Value }) }));

        private int Group(string name, params (int Field, string Type, string Value)[] filters) => (int)SaveGroup(name, filters)["CustomReportFilterGroupId"];

        /// <summary>
        /// The groups are passed as given; in the tests, later groups carry a FilterCondition of
        /// AND or OR.
        /// </summary>
        private JToken Query(params object[] groups) => Json(Post("api/CustomReports/GetCustomReportQueryViewModel", new { ProgramId = _program, FilterGroups = groups }));

        /// <summary>
        /// The export is a GET whose query string carries filter groups and fields as escaped JSON.
        /// </summary>
        private JToken Export(string query) => Get($"api/CustomReports/GetExportableGridReportModel?ProgramId={_program}&{query}");

        private static string[] Cells(JToken row) => row["Cells"].Select(c => (string)c["Data"]).ToArray();

        [Fact]
        public void TheAdministratorMayReportOnEveryActiveProgram()
        {
            Assert.Contains(Get("api/CustomReports/GetReportPrograms"), p => (int)p["ZENDALIXProgramId"] == _program);

            // Deleting the program removes it from the report programs, so only active programs
            // are offered.
            Assert.Equal(HttpStatusCode.OK, Delete($"api/ZENDALIXPrograms/DeleteProgram?programId={_program}").StatusCode);
            Assert.DoesNotContain(Get("api/CustomReports/GetReportPrograms"), p => (int)p["ZENDALIXProgramId"] == _program);
        }

        [Fact]
        public void AFilterGroupIsEditedSavedAndDeleted()
        {
            var fresh = Get($"api/CustomReports/GetEditFilterGroupViewModel?filterGroupId=0&programId={_program}");
            Assert.Equal(new[] { "Amount", "Decided", "Sites", "Status" }, fresh["FilterFields"].Select(f => (string)f["ShortName"]));

            var id = Group("Open ones", (_status, "Equals", "Open"));
            var saved = Get($"api/CustomReports/GetEditFilterGroupViewModel?filterGroupId={id}&programId={_program}");
            Assert.Equal(("Open ones", _status.ToString(), "Equals", "Open"), ((string)saved["ShortName"], (string)saved["Filters"][0]["FilterField"], (string)saved["Filters"][0]["FilterType"], (string)saved["Filters"][0]["FilterValue"]));

            Assert.Equal(HttpStatusCode.OK, Post("api/CustomReports/DeleteFilterGroup", new { CustomReportFilterGroupId = id, ProgramId = _program }).StatusCode);
            // After deletion the edit view answers JSON null rather than an error status.
            Assert.Equal(JTokenType.Null, Get($"api/CustomReports/GetEditFilterGroupViewModel?filterGroupId={id}&programId={_program}").Type);
        }

        [Fact]
        public void AReportIsSavedListedQueriedExportedAndDeleted()
        {
            // The value "open" matches Alpha's "Open" and Gamma's " open" but not Beta's "Closed",
            // which gives the count of 2 below.
            var open = Group("Open", (_status, "Equals", "open"));
            // FieldOrder puts Status before Amount. Sites is not in FieldOrder, so it comes after
            // them, as the listed fields show.
            var report = new { ProgramId = _program, ShortName = "Open report " + _program, Description = "Open applications", ShowApplicationName = true, FilterGroups = new[] { new { CustomReportFilterGroupId = open } },
                ExportableGridFields = new object[] { new { PropId = _amount }, new { PropId = _status }, new { PropId = _sites, GridRepeatableFields = new[] { new { PropId = _site } } } }, FieldOrder = new[] { _status, _amount } };
            var reportId = (int)Json(Post("api/CustomReports/SaveCustomReport", report))["CustomReportId"];

            var listed = Get($"api/CustomReports/GetCustomReportsViewModel?programId={_program}")["Reports"].Single();
            Assert.Equal(("Open applications", open), ((string)listed["Description"], (int)listed["AssociatedFilters"].Single()["CustomReportFilterGroupId"]));
            Assert.Equal(new[] { "Status", "Amount", "Sites" }, listed["GridReportDisplayOptions"]["Fields"].Where(f => (bool)f["Selected"]).Select(f => (string)f["Name"]));
            Assert.True((bool)Get($"api/CustomReports/GetReportViewModel?reportId={reportId}&programId={_program}")["GridReportDisplayOptions"]["ShowApplicationName"]);
            var query = Query(new { CustomReportFilterGroupId = open });
            Assert.Equal(("(Status Equals 'open')", 2), ((string)query["Query"], (int)query["ApplicationCount"]));

            // Condensed, from the report: the chosen columns only, after the application name and workflow step.
            var grid = Export($"FilterGroupString=&SelectedFieldsString=&CondensedBit=1&ShowApplicationName=1&ReportId={reportId}&ShowWorkflow=true");
            Assert.Equal(new[] { "Application Name", "Workflow", "Status", "Amount", "Sites" }, grid["Columns"].Select(c => (string)c["title"]));
            Assert.Equal(new[] { _alpha, _gamma }, grid["Rows"].Select(r => (int)r["ApplicationId"]));
            // Alpha's row shows its workflow step and its two grid rows joined. Beta is filtered
            // out and Gamma comes second.
            Assert.Equal(new[] { "Alpha", "Under review", "Open", "1,500", "North lot; South lot" }, Cells(grid["Rows"][0]));
            Assert.Equal(new[] { "Site name" }, grid["Rows"][0]["Cells"][4]["CellInfo"]["ColumnNames"].Select(c => (string)c));

            // Not condensed, with fields and filter groups of its own: every field, the chosen one selected first.
            var groups = Uri.EscapeDataString(JsonConvert.SerializeObject(new[] { new { CustomReportFilterGroupId = open } }));
            var fields = Uri.EscapeDataString(JsonConvert.SerializeObject(new[] { new { PropId = _decided } }));
            var full = Export($"FilterGroupString={groups}&SelectedFieldsString={fields}&CondensedBit=0&ShowApplicationName=0&ReportId=&ShowWorkflow=false");
            // Every placed prop is a column: the chosen Decided comes first and selected, and the
            // rest follow in name order. Site is missing because it has no PropFormat.
            Assert.Equal(new[] { ("Decided", true), ("Amount", false), ("Notes", false), ("Sites", false), ("Status", false) }, full["Columns"].Select(c => ((string)c["title"], (bool)c["selected"])));
            Assert.Equal("03/01/2024", Cells(full["Rows"][0])[0]);

            Assert.Equal(HttpStatusCode.OK, Delete($"api/CustomReports/DeleteCustomReport?customReportId={reportId}").StatusCode);
            Assert.Empty(Get($"api/CustomReports/GetCustomReportsViewModel?programId={_program}")["Reports"]);
            // Deleting the report leaves its filter group in place.
            Assert.Equal(JTokenType.Object, Get($"api/CustomReports/GetEditFilterGroupViewModel?filterGroupId={open}&programId={_program}").Type);
        }

        [Fact]
        public void FiltersCompareByTheTypeOfTheirPropAndGroupsJoinInOrder()
        {
            // A filter that no application passes.
            Assert.Equal(0, (int)Query(new { CustomReportFilterGroupId = Group("Pending", (_status, "Equals", "Pending")) })["ApplicationCount"]);
            // A date range (bounds included; an application without a date is outside it), and amounts read as numbers:
            // "1,500" passes, "n/a" is no number and passes no comparison.
            var march = Group("March", (_decided, "GreaterThanOrEqual", "2024-03-01"), (_decided, "LessThanOrEqual", "03/31/2024"));
            // Alpha's 03/01/2024 sits on the lower bound and counts, while Beta's June date lies
            // past the upper bound.
            Assert.Equal(1, (int)Query(new { CustomReportFilterGroupId = march })["ApplicationCount"]);
            // Beta's 200 is below 1000, so only Alpha counts.
            Assert.Equal(1, (int)Query(new { CustomReportFilterGroupId = Group("Large", (_amount, "GreaterThan", "1000")) })["ApplicationCount"]);

            // Upper-case CLOSED still matches Beta's "Closed".
            var closed = Group("Closed", (_status, "Equals", "CLOSED"));
            // March OR Closed gives Alpha and Beta, a count of 2; March AND Closed gives none,
            // because no application is both.
            Assert.Equal(2, (int)Query(new { CustomReportFilterGroupId = march }, new { CustomReportFilterGroupId = closed, FilterCondition = "OR" })["ApplicationCount"]);
            Assert.Equal(0, (int)Query(new { CustomReportFilterGroupId = march }, new { CustomReportFilterGroupId = closed, FilterCondition = "AND" })["ApplicationCount"]);
            // With no groups, every application of the program counts: 3.
            Assert.Equal(3, (int)Query()["ApplicationCount"]);
        }

        [Fact]
        public void ASaveIsRefusedWithItsReasonsAndAReportThatDoesNotAllowDeletingIsKept()
        {
            // One save with an empty name and two filters must fail with three reasons at once, so
            // validation collects every reason rather than stopping at the first.
            var refused = SaveGroup("", (_notes, "Equals", "x"), (_status, "Like", "x"));
            Assert.False((bool)refused["Success"]);
            Assert.Equal(3, refused["SaveFailedReasons"].Count());

            var name = "Taken " + _program;
            Assert.True((bool)Json(Post("api/CustomReports/SaveCustomReport", new { ProgramId = _program, ShortName = name }))["Success"]);
            // The upper-cased name still collides, so short names are compared without case. _site
            // has no PropFormat in the program and is refused as not one of the program's fields.
            var twice = Json(Post("api/CustomReports/SaveCustomReport", new { ProgramId = _program, ShortName = name.ToUpper(), ExportableGridFields = new[] { new { PropId = _site } } }));
            Assert.Equal(new[] { "Another report has this short name.", "A field is not one of the program's." }, twice["SaveFailedReasons"].Select(r => (string)r));

            int kept;
            using (var model = Site.Model())
            {
                // This IsSSRS report is written directly; the delete route answers 500 for it.
                var report = model.CustomReports.Add(new CustomReport { ShortName = "Server report " + _program, IsSSRS = true, CreatedDate = DateTime.Now, LastUpdatedDate = DateTime.Now });
                model.SaveChanges();
                kept = report.CustomReportId;
            }
            Assert.Equal(HttpStatusCode.InternalServerError, Delete($"api/CustomReports/DeleteCustomReport?customReportId={kept}").StatusCode);
            // The row is still there after the failed delete.
            Assert.Equal(1, Count("SELECT count(*) FROM CustomReports WHERE CustomReportId = @id", kept));
        }
    }
}
