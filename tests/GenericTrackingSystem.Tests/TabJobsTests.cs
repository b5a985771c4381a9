/*
 * Runs the tab routes of the started site as the administrator, signed into a program the
 * constructor makes; xUnit builds a new instance for each test, so each test gets its own program.
 * Props and applications come from the EF helpers of SiteJobs, while tabs, tab props, rows and tab
 * details go through the routes. Results are checked through the view-model routes and, for
 * removals, by counting rows in SQLite directly. _name is a fresh GUID, which keeps titles and
 * short names distinct across tests sharing one site database.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>The tab routes on the started site, signed in as the administrator in a program of their own.</summary>
    public class TabJobsTests : SiteJobs
    {
        private readonly int _programId;
        private readonly string _name = Guid.NewGuid().ToString("N");

        public TabJobsTests(SiteFixture site) : base(site)
        {
            _programId = ChooseNewProgram();
        }

        /// <summary>
        /// Answers the grid's rows in the order the route gives them; each row holds its
        /// PropConfigs array.
        /// </summary>
        private JToken Rows(int tabId) => Get($"api/tab/GetTabPropConfigViewModel?tabId={tabId}")["Rows"];

        /// <summary>
        /// HttpClient.DeleteAsync sends no body, so the DELETE is built by hand with the tab detail
        /// as JSON content.
        /// </summary>
        private HttpResponseMessage DeleteTabDetail(object tabDetail) =>
            Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/tab/deleteTabDetail") { Content = new StringContent(JsonConvert.SerializeObject(tabDetail), Encoding.UTF8, "application/json") }).Result;

        [Fact]
        public void ATabGetsPropsOnItsRowsAndIsDeleted()
        {
            var title = "Tab " + _name;
            // TabId 0 asks for a new tab, and the answer carries the id it was given.
            var tabId = (int)Json(Post("api/tab/saveTab", new { TabId = 0, TabMainTitle = title, TabDescription = "Made by a test" }))["TabId"];
            var props = CreateProps(_programId, "Name " + _name, "Size " + _name);
            // ColSpan 6 is read back later through GetEditTabPropViewModel; ShortName "Site name"
            // is what the grid shows for this prop.
            Assert.True((bool)Json(Post("api/tab/saveTabProp", new { TabId = tabId, Id = 0, PropId = props[0], InRow = 1, InColumn = 1, ColSpan = 6, ShortName = "Site name" }))["Success"]);
            // This prop is saved without a ShortName, which is why the grid later shows null for
            // it.
            Assert.True((bool)Json(Post("api/tab/saveTabProp", new { TabId = tabId, Id = 0, PropId = props[1], InRow = 2, InColumn = 1, ColSpan = 12 }))["Success"]);

            // Opening a row between rows 1 and 2 pushes the second prop to row 3, leaving an empty
            // row 2, hence the counts 1, 0, 1.
            Assert.Equal(HttpStatusCode.OK, Post("api/tab/InsertTabRow", new { TabId = tabId, RowBefore = 1, RowAfter = 2 }).StatusCode);
            Assert.Equal(new[] { 1, 0, 1 }, Rows(tabId).Select(r => r["PropConfigs"].Count()));
            // Moving row 3 up puts the second prop back on row 2; the grid then lists only the two
            // rows that hold props, each with one.
            Assert.Equal(HttpStatusCode.OK, Post("api/tab/MoveTabRow", new { TabId = tabId, Row = 3, Up = true }).StatusCode);
            var grid = Get($"api/tab/GetTabPropConfigViewModel?tabId={tabId}");
            Assert.Equal(title, (string)grid["ParentEntityName"]);
            Assert.Equal(new[] { "Site name", null }, grid["Rows"].Select(r => (string)r["PropConfigs"].Single()["ShortName"]));

            // Rows[0] holds the "Site name" prop, whose id is used for the edit view and the
            // delete below.
            var tabPropId = (int)grid["Rows"][0]["PropConfigs"][0]["Id"];
            Assert.Equal(6, (int)Get($"api/tab/GetEditTabPropViewModel?tabPropId={tabPropId}&elementTypeId=")["PropConfig"]["ColSpan"]);
            var listed = Get("api/tab/getTabAdminViewModel")["Tabs"].Single(t => (int)t["TabId"] == tabId);
            // With two props on it the tab is listed as not deletable.
            Assert.Equal((2, false), ((int)listed["TabPropCount"], (bool)listed["CanDelete"]));

            // Deleting row 2 takes the second prop with it, leaving a single row.
            Assert.Equal(HttpStatusCode.OK, Post("api/tab/DeleteTabRow", new { TabId = tabId, Row = 2 }).StatusCode);
            Assert.Single(Rows(tabId));
            // With its last prop gone the tab itself can be deleted, and it then leaves the admin
            // list.
            Assert.True((bool)Json(Delete($"api/tab/deleteTabProp?tabPropId={tabPropId}")));
            Assert.True((bool)Json(Delete($"api/tab/deleteTab?tabId={tabId}")));
            Assert.DoesNotContain(Get("api/tab/getTabAdminViewModel")["Tabs"], t => (int)t["TabId"] == tabId);
        }

        [Fact]
        public void AnApplicationsTabDetailsAreSavedUpdatedAndDeleted()
        {
            var appId = CreateApplication(_programId, "App " + _name);
            var propId = CreateProps(_programId, "Sites " + _name)[0];

            // Two details for the same application and prop get display orders 1 and 2 in the
            // order they are saved.
            var north = Json(Post("api/tab/saveTabDetail", new { ZENDALIXApplicationId = appId, PropId = propId, Title = "North" }));
            var south = Json(Post("api/tab/saveTabDetail", new { ZENDALIXApplicationId = appId, PropId = propId, Title = "South" }));
            Assert.Equal((1, 2), ((int)north["DisplayOrder"], (int)south["DisplayOrder"]));
            // Renaming keeps the display order the detail already had.
            var renamed = Json(Post("api/tab/updateTabDetail", new { ZENDALIXApplicationId = appId, TabDetailId = (int)south["TabDetailId"], Title = "South 2" }));
            Assert.Equal(("South 2", 2), ((string)renamed["Title"], (int)renamed["DisplayOrder"]));

            Assert.True((bool)Json(DeleteTabDetail(new { ZENDALIXApplicationId = appId, TabDetailId = (int)north["TabDetailId"] })));
            // A second delete of the same id answers false with status 200, since Json asserts 200
            // by default.
            Assert.False((bool)Json(DeleteTabDetail(new { ZENDALIXApplicationId = appId, TabDetailId = (int)north["TabDetailId"] })));
            // The row count confirms the detail is gone from the database itself.
            Assert.Equal(0, Count("SELECT count(*) FROM TabDetails WHERE TabDetailId = @id", (int)north["TabDetailId"]));
        }

        [Fact]
        public void ATabDetailWithoutATitleOrIdsAnswersBadRequest()
        {
            var appId = CreateApplication(_programId, "App " + _name);
            var propId = CreateProps(_programId, "Sites " + _name)[0];

            // An empty title is refused.
            Assert.Equal(HttpStatusCode.BadRequest, Post("api/tab/saveTabDetail", new { ZENDALIXApplicationId = appId, PropId = propId, Title = "" }).StatusCode);
            // A missing PropId is refused.
            Assert.Equal(HttpStatusCode.BadRequest, Post("api/tab/saveTabDetail", new { ZENDALIXApplicationId = appId, Title = "No prop" }).StatusCode);
            // An update without a TabDetailId is refused.
            Assert.Equal(HttpStatusCode.BadRequest, Post("api/tab/updateTabDetail", new { ZENDALIXApplicationId = appId, Title = "No id" }).StatusCode);
            // A delete without an application id is refused.
            Assert.Equal(HttpStatusCode.BadRequest, DeleteTabDetail(new { TabDetailId = 1 }).StatusCode);
            // None of the refused calls left a row for the application.
            Assert.Equal(0, Count("SELECT count(*) FROM TabDetails WHERE ZENDALIXApplicationId = @id", appId));
        }
    }
}
