using System;
using System.Data.SQLite;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>The system, program and application routes, signed in as the administrator, on the started site.</summary>
    [Collection("Site")]
    public class ProgramJobsTests : IDisposable
    {
        private readonly SiteFixture _site;
        private readonly CookieContainer _cookies;
        private readonly HttpClient _client;

        public ProgramJobsTests(SiteFixture site)
        {
            _site = site;
            _cookies = site.SignIn("admin", "admin-pass");
            _client = site.Client(_cookies);
        }

        private HttpResponseMessage Post(string path, object body) =>
            _client.PostAsync(path, new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")).Result;

        private JToken Get(string path)
        {
            var response = _client.GetAsync(path).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }

        private JToken ListedSystem(string shortName) =>
            Get("api/ZENDALIXSystems/GetZENDALIXSystemAdminViewModel")["ZENDALIXSystems"]
                .Select(s => s["ZENDALIXSystem"]).SingleOrDefault(s => (string)s["ShortName"] == shortName);

        private JToken ListedProgram(string shortName) =>
            Get("api/ZENDALIXPrograms/GetZENDALIXPrograms").SingleOrDefault(p => (string)p["ShortName"] == shortName);

        private long Count(string sql, int id)
        {
            using (var connection = _site.Database())
            using (var command = new SQLiteCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@id", id);
                return (long)command.ExecuteScalar();
            }
        }

        private int CreateSystem(string shortName)
        {
            Assert.Equal(HttpStatusCode.OK, Post("api/ZENDALIXSystems/SaveSystem", new { ZENDALIXSystemId = 0, ShortName = shortName, Description = "Made by a test", Active = true }).StatusCode);
            return (int)ListedSystem(shortName)["ZENDALIXSystemId"];
        }

        private int CreateProgram(int systemId, string shortName)
        {
            Assert.Equal(HttpStatusCode.OK, Post("api/ZENDALIXPrograms/SaveProgram", new { ZENDALIXProgramId = 0, ZENDALIXSystemId = systemId, ShortName = shortName, Description = "Made by a test", Active = true }).StatusCode);
            return (int)ListedProgram(shortName)["ZENDALIXProgramId"];
        }

        [Fact]
        public void SystemsAreCreatedListedUpdatedAndDeleted()
        {
            var systemId = CreateSystem("Sys A");

            Assert.Equal(HttpStatusCode.OK, Post("api/ZENDALIXSystems/SaveSystem", new { ZENDALIXSystemId = systemId, ShortName = "Sys A2", Description = "Renamed", Active = true }).StatusCode);
            Assert.Equal("Renamed", (string)ListedSystem("Sys A2")["Description"]);

            // Soft delete: the system leaves the listing and stays in the database.
            Assert.Equal(HttpStatusCode.OK, _client.DeleteAsync($"api/ZENDALIXSystems/DeleteSystem?systemId={systemId}").Result.StatusCode);
            Assert.Null(ListedSystem("Sys A2"));
            Assert.Equal(1, Count("SELECT count(*) FROM ZENDALIXSystem WHERE ZENDALIXSystemId = @id", systemId));

            // Hard delete: the system goes with its programs.
            var otherId = CreateSystem("Sys B");
            var programId = CreateProgram(otherId, "Prog of B");
            Assert.Equal(HttpStatusCode.OK, _client.DeleteAsync($"api/ZENDALIXSystems/DeleteSystem?systemId={otherId}&isHardDelete=true").Result.StatusCode);
            Assert.Equal(0, Count("SELECT count(*) FROM ZENDALIXSystem WHERE ZENDALIXSystemId = @id", otherId));
            Assert.Equal(0, Count("SELECT count(*) FROM ZENDALIXProgram WHERE ZENDALIXProgramId = @id", programId));
        }

        [Fact]
        public void ASystemWithoutAShortNameIsRefused()
        {
            var response = Post("api/ZENDALIXSystems/SaveSystem", new { ZENDALIXSystemId = 0, ShortName = "", Description = "No name", Active = true });

            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            using (var connection = _site.Database())
            using (var command = new SQLiteCommand("SELECT count(*) FROM ZENDALIXSystem WHERE Description = 'No name'", connection))
                Assert.Equal(0L, (long)command.ExecuteScalar());
        }

        [Fact]
        public void ProgramsAreCreatedListedUpdatedAndDeleted()
        {
            var systemId = CreateSystem("Sys P");
            var programId = CreateProgram(systemId, "Prog A");

            var listed = Get("api/ZENDALIXPrograms/GetZENDALIXProgramAdminViewModel")["ZENDALIXPrograms"]
                .Single(p => (int)p["ZENDALIXProgram"]["ZENDALIXProgramId"] == programId);
            Assert.Equal("Sys P", (string)listed["ZENDALIXProgram"]["ZENDALIXSystem"]["ShortName"]);
            Assert.True((bool)listed["CanDelete"]);

            Assert.Equal(HttpStatusCode.OK, Post("api/ZENDALIXPrograms/SaveProgram", new { ZENDALIXProgramId = programId, ZENDALIXSystemId = systemId, ShortName = "Prog A2", Description = "Renamed", Active = true }).StatusCode);
            Assert.Equal("Renamed", (string)ListedProgram("Prog A2")["Description"]);

            // Soft delete: the program leaves the program list and stays in the database.
            Assert.Equal(HttpStatusCode.OK, _client.DeleteAsync($"api/ZENDALIXPrograms/DeleteProgram?programId={programId}").Result.StatusCode);
            Assert.Null(ListedProgram("Prog A2"));
            Assert.Equal(1, Count("SELECT count(*) FROM ZENDALIXProgram WHERE ZENDALIXProgramId = @id", programId));

            // Hard delete: the program is removed.
            Assert.Equal(HttpStatusCode.OK, _client.DeleteAsync($"api/ZENDALIXPrograms/DeleteProgram?programId={programId}&isHardDelete=true").Result.StatusCode);
            Assert.Equal(0, Count("SELECT count(*) FROM ZENDALIXProgram WHERE ZENDALIXProgramId = @id", programId));
        }

        [Fact]
        public void TheNavigationOfTheSignedInUserIsListed()
        {
            using (var connection = _site.Database())
            using (var command = new SQLiteCommand("INSERT INTO Navigations (Name, ShortName, Path, IsActive, DisplayOrder) VALUES ('Reports', 'Reports', '/reports', 1, 1)", connection))
                command.ExecuteNonQuery();
            var user = _cookies.GetCookies(new Uri(_site.Url))["user"].Value;

            var navigations = Get($"api/ZENDALIXPrograms/GetNavigation?userGuid={user}");

            Assert.Contains(navigations, n => (string)n["Path"] == "/reports");
            Assert.Empty(Get($"api/ZENDALIXPrograms/GetNavigation?userGuid={Guid.NewGuid()}"));
        }

        [Fact]
        public void DemoAnswersAnApplicationOrBadRequest()
        {
            var programId = CreateProgram(CreateSystem("Sys D"), "Prog D");
            int applicationId;
            using (var connection = _site.Database())
            using (var command = new SQLiteCommand(
                "INSERT INTO ZENDALIXApplication (ZENDALIXProgramId, ShortName, Description, Status, IsArchived, IsDeleted, CreatedById, CreatedDateTime, LastUpdatedById, LastUpdatedDateTime)"
                + " VALUES (@id, 'App D', 'An application', 1, 0, 0, 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP); SELECT last_insert_rowid();", connection))
            {
                command.Parameters.AddWithValue("@id", programId);
                applicationId = (int)(long)command.ExecuteScalar();
            }

            Assert.Equal("App D", (string)Get($"api/Demo?id={applicationId}")["ShortName"]);
            Assert.Equal(HttpStatusCode.BadRequest, _client.GetAsync($"api/Demo?id={applicationId + 1000}").Result.StatusCode);
        }

        public void Dispose()
        {
            _client.Dispose();
        }
    }
}
