/*
 * Drives the grid-repeatable, datagrid admin and datagrid Web API routes on the site from
 * SiteFixture, through SiteJobs' Get, Post, Delete, Json and Count helpers. Props are saved
 * directly through PropService on Site.Model(); grids, rows and cells go through HTTP. The tests
 * share the site's database, so every name carries the suffix _unique to avoid clashes with other
 * tests. _Grid builds the usual setup: two column props, a grid saved by route, a container prop
 * pointing at that grid, and an application. The row helpers then send cells keyed by prop id,
 * whose RowVersion guards against stale saves.
 */
using System;
using System.Linq;
using System.Net;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using Newtonsoft.Json.Linq;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>
    /// The grid repeatable, datagrid admin and datagrid routes, signed in as the administrator, on the started site. Column
    /// and container props are made through PropService on the site's database (no route makes props).
    /// </summary>
    public class GridJobsTests : SiteJobs
    {
        /// <summary>
        /// Eight hex characters of a new GUID; xUnit builds a new instance for each test, so each
        /// test gets its own suffix.
        /// </summary>
        private readonly string _unique = Guid.NewGuid().ToString("N").Substring(0, 8);

        public GridJobsTests(SiteFixture site) : base(site)
        {
        }

        /// <summary>A prop saved through PropService; a grid id makes it the grid's container prop.</summary>
        private int _Prop(string name, bool required = false, int gridRepeatableId = 0)
        {
            // Site.Model() gives a context on the site's database, so props saved here are visible
            // to the routes.
            using (var model = Site.Model())
            {
                var props = new PropService(new SqlRepoUnitOfWork(model));
                // The suffix is added before both the save and the lookup by name, so the lookup
                // finds this prop and not one from another test.
                name += _unique;
                // A non-zero gridRepeatableId changes the element type and makes the prop that
                // grid's container; the save must report Success before the id is read back.
                Assert.True(props.SaveProp(new PropDTO { ShortName = name, Description = name, ElementTypeID = gridRepeatableId > 0 ? 29 : 2, DataTypeId = 1, Required = required, GridRepeatableId = gridRepeatableId }, 0).Success);
                return props.GetPropIdFromName(name);
            }
        }

        /// <summary>
        /// A grid id of 0 asks for a new grid; columns get DisplayOrder by position, starting at 1
        /// (second, first gives 1 and 2), and the response body is the new id.
        /// </summary>
        private int _SaveGrid(string title, params int[] propIds) =>
            (int)Json(Post("api/GridRepeatables/SaveGridRepeatable", new { GridRepeatableId = 0, GridTitle = title + _unique, GridRepeatableProps = propIds.Select((p, i) => new { PropId = p, DisplayOrder = i + 1 }) }));

        private sealed class Grid
        {
            /// <summary>
            /// Ids of the grid, its two column props, its container prop and the application whose
            /// rows the tests edit.
            /// </summary>
            public int Id, Item, Amount, Container, Application;
        }

        /// <summary>A grid "Lines" with a required Item and an Amount column, its container prop and an application.</summary>
        private Grid _Grid()
        {
            // Item is required, so a row without it is refused.
            var grid = new Grid { Item = _Prop("Item", true), Amount = _Prop("Amount") };
            grid.Id = _SaveGrid("Lines", grid.Item, grid.Amount);
            // The container prop needs the grid's id, so it is made after the grid is saved.
            grid.Container = _Prop("Lines", gridRepeatableId: grid.Id);
            grid.Application = CreateApplication(CreateProgram("Prog " + _unique), "App " + _unique);
            return grid;
        }

        /// <summary>
        /// Returns the created row, with AssignedRowNumber and Cells; each cell carries its
        /// GridRepeatableValueId and RowVersion.
        /// </summary>
        private JToken _CreateRow(Grid grid, string item, string amount) =>
            Json(Post("api/Datagrid/CreateRow", new { ContainerPropertyId = grid.Container, ApplicationId = grid.Application, Cells = new[] { new { PropId = grid.Item, DbValue = item }, new { PropId = grid.Amount, DbValue = amount } } }));

        /// <summary>
        /// Builds an update from a cell the server returned; its id and RowVersion are reused, so
        /// passing an older cell gives a stale RowVersion.
        /// </summary>
        private object _Cell(Grid grid, JToken cell, int propId, int row, string value) =>
            new { GridRepeatableValueId = (int)cell["GridRepeatableValueId"], ContainerPropertyId = grid.Container, PropId = propId, ApplicationId = grid.Application, Row = row, DbValue = value, RowVersion = (string)cell["RowVersion"] };

        /// <summary>
        /// Draw is 7 so the echo can be checked; each column's Data is the prop id as a string,
        /// which also keys the cells in each row of the result.
        /// </summary>
        private JToken _Page(Grid grid, object search = null, object order = null, int start = 0, int length = 10) =>
            Json(Post("api/Datagrid/GetPage", new
            {
                Draw = 7, Start = start, Length = length, ContainerPropertyId = grid.Container, ApplicationId = grid.Application, Search = search, Order = order,
                Columns = new[] { new { Data = grid.Item.ToString(), Searchable = true, Orderable = true }, new { Data = grid.Amount.ToString(), Searchable = true, Orderable = true } }
            }));

        [Fact]
        public void AGridRepeatableIsSavedEditedAndDeleted()
        {
            int first = _Prop("First"), second = _Prop("Second");
            // The props are passed in reverse order so the read-back shows the saved order is
            // kept.
            var gridId = _SaveGrid("Grid", second, first);

            var grid = Get($"api/GridRepeatables/GetGridRepeatableBaseInfo?id={gridId}");
            Assert.Equal(new[] { second, first }, grid["GridRepeatableProps"].Select(p => (int)p["PropId"]));
            // The upper-case title still matches, so the check ignores case; gridRepeatableId=0
            // leaves no grid out of the check.
            Assert.True((bool)Get($"api/GridRepeatables/GridRepeatableTitleExists?title=GRID{_unique}&gridRepeatableId=0"));
            // Given the grid's own id, its own title doesn't count as taken.
            Assert.False((bool)Get($"api/GridRepeatables/GridRepeatableTitleExists?title=Grid{_unique}&gridRepeatableId={gridId}"));

            // Replaces the columns with First alone, now 80 wide.
            Assert.Equal(HttpStatusCode.OK, Post("api/GridRepeatables/SaveGridRepeatableProps", new { GridRepeatableId = gridId, GridRepeatableProps = new[] { new { PropId = first, DisplayOrder = 1, ColumnWidth = 80 } } }).StatusCode);
            var edit = Get($"api/GridRepeatables/GetEditGridRepeatableViewModel?gridRepeatableId={gridId}");
            Assert.Equal(1, (int)edit["PropCount"]);
            Assert.Equal(80, (int)edit["GridRepeatable"]["GridRepeatableProps"][0]["ColumnWidth"]);
            // Second is no longer a column but is still offered among the props.
            Assert.Contains(edit["Props"], p => (int)p["PropId"] == second);
            Assert.Contains(Get("api/GridRepeatables/GetGridRepeatableAdminViewModel")["GridRepeatables"], g => (int)g["GridRepeatable"]["GridRepeatableId"] == gridId);

            Assert.Equal(HttpStatusCode.OK, Delete($"api/GridRepeatables/DeleteGridRepeatable?gridRepeatableId={gridId}").StatusCode);
            Assert.Equal(0, Count("SELECT count(*) FROM GridRepeatable WHERE GridRepeatableId = @id", gridId));
            // Deleting the grid also removes its column rows.
            Assert.Equal(0, Count("SELECT count(*) FROM GridRepeatableProp WHERE GridRepeatableId = @id", gridId));
        }

        [Fact]
        public void ADatagridIsSavedWithItsConfigAndListedWithItsSections()
        {
            int item = _Prop("Item"), amount = _Prop("Amount");
            var gridId = (int)Json(Post("api/DatagridAdmin/SaveDatagrid", new { GridTitle = "Datagrid" + _unique, GridRepeatableProps = new[] { new { PropId = item, DisplayOrder = 1 } } }));
            // Replaces the columns and reverses their order: Amount gets 1, Item gets 2.
            Assert.Equal(HttpStatusCode.OK, Post("api/DatagridAdmin/SaveDatagridProps", new { GridRepeatableId = gridId, GridRepeatableProps = new[] { new { PropId = item, DisplayOrder = 2 }, new { PropId = amount, DisplayOrder = 1 } } }).StatusCode);
            var config = Json(Post("api/DatagridAdmin/SaveDatagridConfig", new { GridRepeatableId = gridId, SaveMode = 1, AddRowMode = 1, PageSize = 25, EnableSearch = true }));
            // The config id equals the grid's id.
            Assert.Equal(gridId, (int)config["DatagridConfigId"]);
            Assert.Equal(25, (int)Get($"api/DatagridAdmin/GetDatagridConfig?gridRepeatableId={gridId}")["PageSize"]);
            Assert.True((bool)Get($"api/DatagridAdmin/DatagridTitleExists?title=datagrid{_unique}&gridRepeatableId=0"));

            var edit = Get($"api/DatagridAdmin/GetDatagridEditViewModel?gridRepeatableId={gridId}");
            // The edit view lists the columns by DisplayOrder, so Amount comes first.
            Assert.Equal(new[] { amount, item }, edit["Datagrid"]["GridRepeatableProps"].Select(p => (int)p["PropId"]));
            Assert.Equal(1, (int)edit["Config"]["AddRowMode"]);

            // Placed in a section through a container prop, the grid lists the section and its program.
            var container = _Prop("Container", gridRepeatableId: gridId);
            using (var model = Site.Model())
            {
                // The section is added only through PropFormat's navigation property, so one
                // SaveChanges inserts both.
                var section = new Section { ShortName = "Costs", Description = "Costs", ZENDALIXProgramId = CreateProgram("Prog " + _unique), CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
                model.PropFormats.Add(new PropFormat { Section = section, PropId = container, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now });
                model.SaveChanges();
            }
            var listed = Get("api/DatagridAdmin/GetDatagridAdminListViewModel")["Datagrids"].Single(g => (int)g["GridRepeatableId"] == gridId);
            // PropCount is 2 after SaveDatagridProps; the section is listed through the container
            // prop, with its program's name.
            Assert.Equal(2, (int)listed["PropCount"]);
            Assert.Equal("Prog " + _unique, (string)listed["Sections"].Single()["ProgramName"]);
            Assert.Equal(25, (int)listed["Config"]["PageSize"]);
        }

        [Fact]
        public void AnApplicationsRowsAreCreatedAndSavedByCellRowAndBatch()
        {
            var grid = _Grid();
            // Column fields are the prop ids as strings, in display order.
            Assert.Equal(new[] { grid.Item.ToString(), grid.Amount.ToString() }, Get($"api/Datagrid/GetGridConfig?gridRepeatableId={grid.Id}")["Columns"].Select(c => (string)c["Field"]));

            // The application has no rows yet, so this first row is numbered 1.
            var row = _CreateRow(grid, "Desk", "300");
            Assert.Equal(1, (int)row["AssignedRowNumber"]);
            var amount = row["Cells"].Single(c => (int)c["PropId"] == grid.Amount);
            var cell = Json(Post("api/Datagrid/SaveCell", _Cell(grid, amount, grid.Amount, 1, "350")));
            // A saved cell comes back with a new RowVersion, which the row save below has to use.
            Assert.NotEqual((string)amount["RowVersion"], (string)cell["RowVersion"]);
            var saved = Json(Post("api/Datagrid/SaveRow", new { ContainerPropertyId = grid.Container, ApplicationId = grid.Application, Row = 1, Cells = new[] { _Cell(grid, cell, grid.Amount, 0, "360") } }));
            Assert.True((bool)saved["Success"]);

            var chair = _CreateRow(grid, "Chair", "40")["Cells"].Single(c => (int)c["PropId"] == grid.Item);
            // In one call the batch renames row 2's Item and deletes row 1.
            var batch = Json(Post("api/Datagrid/SaveBatch", new { ContainerPropertyId = grid.Container, ApplicationId = grid.Application, Upserts = new[] { _Cell(grid, chair, grid.Item, 2, "Armchair") }, DeleteRows = new[] { 1 } }));
            Assert.Equal(1, (int)batch["DeletedRowCount"]);

            // The value lookup takes the grid's container property id from its base info; the
            // query parameter name is spelled as the route reads it.
            var containerPropertyId = (int)Get($"api/GridRepeatables/GetGridRepeatableBaseInfo?id={grid.Id}")["GridRepeatableContainerPropertyId"];
            var value = Get($"api/GridRepeatables/GetGridRepeatablePropValue?propId={grid.Item}&appId={grid.Application}&gridRepeatbleContainerPropId={containerPropertyId}").Single();
            Assert.Equal("Armchair", (string)value["DBValue"]);
            // The value records the signed-in administrator as its last updater.
            Assert.Equal("admin", (string)value["LastUpdatedByUsername"]);
            // HttpClient's DeleteAsync can't send a body, so the DELETE with the value as JSON is
            // built by hand.
            var request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Delete, "api/GridRepeatables/DeleteGridRepeatableValue")
            {
                Content = new System.Net.Http.StringContent(value.ToString(), System.Text.Encoding.UTF8, "application/json")
            };
            Assert.True((bool)Json(Client.SendAsync(request).Result));
            // Only the Chair row remains, with Amount 40.
            Assert.Equal(new[] { "40" }, _Page(grid)["data"].Select(r => (string)r[grid.Amount.ToString()]["DbValue"]));
        }

        [Fact]
        public void AnApplicationsRowsArePagedSortedSearchedAndDeleted()
        {
            var grid = _Grid();
            _CreateRow(grid, "Desk", "300");
            _CreateRow(grid, "chair", "40");
            _CreateRow(grid, "Lamp", "25");

            // Sorted by Amount, descending, the rows are 300, 40, 25; start 1 and length 1 take
            // the second, 40. A text sort ("40", "300", "25") would give "300" instead.
            var page = _Page(grid, order: new[] { new { Column = 1, Dir = "desc" } }, start: 1, length: 1);
            Assert.Equal(7, (int)page["draw"]);
            // recordsTotal counts all three rows, whatever page is asked for.
            Assert.Equal(3, (int)page["recordsTotal"]);
            Assert.Equal("40", (string)page["data"].Single()[grid.Amount.ToString()]["DbValue"]);
            // "CHA" finds "chair", so the search ignores case; it is the second row created, so
            // Row is 2.
            var found = _Page(grid, search: new { Value = "CHA" });
            Assert.Equal(1, (int)found["recordsFiltered"]);
            Assert.Equal(2, (int)found["data"].Single()["Row"]);
            // Distinct values come back in numeric order, 25, 40, 300; as text the order would be
            // "25", "300", "40".
            Assert.Equal(new[] { "25", "40", "300" }, Get($"api/Datagrid/GetDistinctColumnValues?containerPropertyId={grid.Container}&applicationId={grid.Application}&fieldKey={grid.Amount}").Select(v => (string)v));

            Assert.Equal(HttpStatusCode.OK, Delete($"api/Datagrid/DeleteRows?containerPropertyId={grid.Container}&applicationId={grid.Application}&rows=1,3").StatusCode);
            // Rows keep their numbers after deletion: the one left is still 2.
            Assert.Equal(new[] { 2 }, _Page(grid)["data"].Select(r => (int)r["Row"]));
        }

        [Fact]
        public void AStaleCellSaveConflictsAndARowWithFieldErrorsIsRefused()
        {
            var grid = _Grid();
            var amount = _CreateRow(grid, "Desk", "300")["Cells"].Single(c => (int)c["PropId"] == grid.Amount);
            // This first save uses the current RowVersion and succeeds, storing 310.
            Json(Post("api/Datagrid/SaveCell", _Cell(grid, amount, grid.Amount, 1, "310")));

            // The second save brings the RowVersion the first one replaced: it is refused with the value it would overwrite.
            var conflict = Json(Post("api/Datagrid/SaveCell", _Cell(grid, amount, grid.Amount, 1, "320")), HttpStatusCode.Conflict);
            // The conflict response carries the stored value, 310, and the route answers 409.
            Assert.Equal("310", (string)conflict["ConflictCurrentValue"]);
            // A new cell goes into a row that exists.
            Assert.Equal(HttpStatusCode.NotFound, Post("api/Datagrid/SaveCell", new { ContainerPropertyId = grid.Container, PropId = grid.Amount, ApplicationId = grid.Application, Row = 9, DbValue = "1" }).StatusCode);

            // A row without its required Item, with a cell of a prop that is no column, is refused whole.
            var refused = Json(Post("api/Datagrid/CreateRow", new { ContainerPropertyId = grid.Container, ApplicationId = grid.Application, Cells = new[] { new { PropId = grid.Amount, DbValue = "5" }, new { PropId = grid.Container, DbValue = "x" } } }), (HttpStatusCode)422);
            // Both errors are keyed by prop id, with status 422; the row count below shows nothing
            // was saved.
            Assert.NotNull(refused["FieldErrors"][grid.Item.ToString()]);
            Assert.NotNull(refused["FieldErrors"][grid.Container.ToString()]);
            Assert.Equal(1, (int)_Page(grid)["recordsTotal"]);
        }

        [Fact]
        public void TitlesAreUniqueAndAGridInUseIsKept()
        {
            var grid = _Grid();

            // A title that differs only in case is refused, with status 500.
            Assert.Equal(HttpStatusCode.InternalServerError, Post("api/DatagridAdmin/SaveDatagrid", new { GridTitle = "LINES" + _unique }).StatusCode);
            // The grid has a container prop, so deleting it is refused with 400 and the row stays.
            Assert.Equal(HttpStatusCode.BadRequest, Delete($"api/DatagridAdmin/DeleteDatagrid?gridRepeatableId={grid.Id}").StatusCode);
            Assert.Equal(1, Count("SELECT count(*) FROM GridRepeatable WHERE GridRepeatableId = @id", grid.Id));

            // Deleting a row that holds nothing is harmless.
            _CreateRow(grid, "Desk", "300");
            // Row 5 holds nothing, yet the delete still answers OK and the one real row survives.
            Assert.Equal(HttpStatusCode.OK, Delete($"api/Datagrid/DeleteRows?containerPropertyId={grid.Container}&applicationId={grid.Application}&rows=5").StatusCode);
            Assert.Equal(1, (int)_Page(grid)["recordsTotal"]);
        }
    }
}
