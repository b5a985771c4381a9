/*
 * Drives the site's system, program, navigation and demo routes over HTTP through the inherited
 * Post, Get and Client helpers. Results are checked in two places: in the JSON answers and
 * directly in the site's SQLite database through Site.Database and Count. Each test builds its own
 * rows with CreateSystem, CreateProgram and CreateApplication under distinct short names, so it
 * can pick its own entries out of the listings.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using System.Net;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>The system, program and application routes, signed in as the administrator, on the started site.</summary>
    public class ProgramJobsTests : SiteJobs
    {
        public ProgramJobsTests(SiteFixture site) : base(site)
        {
        }

        [Fact]
        public void SystemsAreCreatedListedUpdatedAndDeleted()
        {
            var systemId = CreateSystem("Sys A");

            // Saving with the existing id updates that system instead of adding one. The listing
            // is then searched by the new short name.
            Assert.Equal(HttpStatusCode.OK, Post("api/ZENDALIXSystems/SaveSystem", new { ZENDALIXSystemId = systemId, ShortName = "Sys A2", Description = "Renamed", Active = true }).StatusCode);
            Assert.Equal("Renamed", (string)ListedSystem("Sys A2")["Description"]);

            // Soft delete: the system leaves the listing and stays in the database.
            Assert.Equal(HttpStatusCode.OK, Client.DeleteAsync($"api/ZENDALIXSystems/DeleteSystem?systemId={systemId}").Result.StatusCode);
            Assert.Null(ListedSystem("Sys A2"));
            // Count answers the number of rows matching the id. A result of 1 proves the
            // soft-deleted row is still stored.
            Assert.Equal(1, Count("SELECT count(*) FROM ZENDALIXSystem WHERE ZENDALIXSystemId = @id", systemId));

            // Hard delete: the system goes with its programs.
            var otherId = CreateSystem("Sys B");
            var programId = CreateProgram(otherId, "Prog of B");
            Assert.Equal(HttpStatusCode.OK, Client.DeleteAsync($"api/ZENDALIXSystems/DeleteSystem?systemId={otherId}&isHardDelete=true").Result.StatusCode);
            Assert.Equal(0, Count("SELECT count(*) FROM ZENDALIXSystem WHERE ZENDALIXSystemId = @id", otherId));
            // The hard delete of Sys B must also remove the program created under it, so the
            // program's row count is 0 as well.
            Assert.Equal(0, Count("SELECT count(*) FROM ZENDALIXProgram WHERE ZENDALIXProgramId = @id", programId));
        }

        [Fact]
        public void ASystemWithoutAShortNameIsRefused()
        {
            var response = Post("api/ZENDALIXSystems/SaveSystem", new { ZENDALIXSystemId = 0, ShortName = "", Description = "No name", Active = true });

            // An empty ShortName is answered with 500. The database is then queried directly to
            // prove that no row with that description was written.
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            using (var connection = Site.Database())
            using (var command = new SQLiteCommand("SELECT count(*) FROM ZENDALIXSystem WHERE Description = 'No name'", connection))
                Assert.Equal(0L, (long)command.ExecuteScalar());
        }

        [Fact]
        public void ProgramsAreCreatedListedUpdatedAndDeleted()
        {
            var systemId = CreateSystem("Sys P");
            var programId = CreateProgram(systemId, "Prog A");

            // The admin view model wraps each program together with a CanDelete flag. The entry is
            // picked by id, and Single fails if it is missing or appears twice.
            var listed = Get("api/ZENDALIXPrograms/GetZENDALIXProgramAdminViewModel")["ZENDALIXPrograms"]
                .Single(p => (int)p["ZENDALIXProgram"]["ZENDALIXProgramId"] == programId);
            Assert.Equal("Sys P", (string)listed["ZENDALIXProgram"]["ZENDALIXSystem"]["ShortName"]);
            // A newly created program with nothing under it reports CanDelete true.
            Assert.True((bool)listed["CanDelete"]);

            Assert.Equal(HttpStatusCode.OK, Post("api/ZENDALIXPrograms/SaveProgram", new { ZENDALIXProgramId = programId, ZENDALIXSystemId = systemId, ShortName = "Prog A2", Description = "Renamed", Active = true }).StatusCode);
            Assert.Equal("Renamed", (string)ListedProgram("Prog A2")["Description"]);

            // Soft delete: the program leaves the program list and stays in the database.
            Assert.Equal(HttpStatusCode.OK, Client.DeleteAsync($"api/ZENDALIXPrograms/DeleteProgram?programId={programId}").Result.StatusCode);
            Assert.Null(ListedProgram("Prog A2"));
            Assert.Equal(1, Count("SELECT count(*) FROM ZENDALIXProgram WHERE ZENDALIXProgramId = @id", programId));

            // Hard delete: the program is removed.
            Assert.Equal(HttpStatusCode.OK, Client.DeleteAsync($"api/ZENDALIXPrograms/DeleteProgram?programId={programId}&isHardDelete=true").Result.StatusCode);
            Assert.Equal(0, Count("SELECT count(*) FROM ZENDALIXProgram WHERE ZENDALIXProgramId = @id", programId));
        }

        [Fact]
        public void TheNavigationOfTheSignedInUserIsListed()
        {
            // The Reports entry is inserted directly into Navigations with IsActive 1, which gives
            // GetNavigation a known path to find.
            using (var connection = Site.Database())
            using (var command = new SQLiteCommand("INSERT INTO Navigations (Name, ShortName, Path, IsActive, DisplayOrder) VALUES ('Reports', 'Reports', '/reports', 1, 1)", connection))
                command.ExecuteNonQuery();
            // The signed-in user's Guid is read from the site's user cookie.
            var user = Cookies.GetCookies(new Uri(Site.Url))["user"].Value;

            var navigations = Get($"api/ZENDALIXPrograms/GetNavigation?userGuid={user}");

            Assert.Contains(navigations, n => (string)n["Path"] == "/reports");
            // A random Guid that names no user still receives /reports, so this entry is listed
            // whatever the user is.
            Assert.Contains(Get($"api/ZENDALIXPrograms/GetNavigation?userGuid={Guid.NewGuid()}"), n => (string)n["Path"] == "/reports");
        }

        [Fact]
        public void DemoAnswersAnApplicationOrBadRequest()
        {
            var applicationId = CreateApplication(CreateProgram(CreateSystem("Sys D"), "Prog D"), "App D");

            Assert.Equal("App D", (string)Get($"api/Demo?id={applicationId}")["ShortName"]);
            // An id 1000 past the new application is expected to name no application, and Demo
            // answers 400 for it.
            Assert.Equal(HttpStatusCode.BadRequest, Client.GetAsync($"api/Demo?id={applicationId + 1000}").Result.StatusCode);
        }
    }
}
