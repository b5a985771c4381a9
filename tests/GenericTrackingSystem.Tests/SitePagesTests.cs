/*
 * Drives the started site over HTTP through SiteFixture. Each page route must answer 200 with its
 * own h1 heading. A signed-in call to the cache status route must show the lookup caches filled at
 * start. A request to an unknown controller must reach the last-resort error logging, which writes
 * a row to the Error table or, when that table cannot be written, text in a file under the run
 * directory's webroot/Logs. The error test renames the Error table and restores it in a finally
 * block, so the other tests of the "Site" collection find the table again even when an assertion
 * fails.
 */
using System.Data.SQLite;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>The MVC pages of the started site, and what its start sets up.</summary>
    [Collection("Site")]
    public class SitePagesTests
    {
        private readonly SiteFixture _site;

        public SitePagesTests(SiteFixture site)
        {
            _site = site;
        }

        /// <summary>
        /// The empty path is the site root; headings are matched as the exact text
        /// "&lt;h1&gt;heading&lt;/h1&gt;", so any change of case, spacing or attributes in the
        /// heading fails the case.
        /// </summary>
        [Theory]
        [InlineData("", "Dashboard")]
        [InlineData("admin/index", "Administration")]
        [InlineData("Admin/UserManual", "Administrator manual")]
        [InlineData("Datagrid/Index", "Datagrids")]
        [InlineData("GridRepeatable/GridRepeatable", "Repeatable grids")]
        [InlineData("ZENDALIXSystem/Index", "Systems")]
        [InlineData("Test/Index", "Test")]
        [InlineData("UserManual/Index", "User manual")]
        public void PageAnswersWithItsHeading(string path, string heading)
        {
            // The client gets no signed-in cookie container here, unlike the cache test below.
            using (var client = _site.Client())
            {
                var response = client.GetAsync(path).Result;

                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Contains($"<h1>{heading}</h1>", response.Content.ReadAsStringAsync().Result);
            }
        }
    
        [Fact]
        public void StartWarmsUpTheTier1LookupCaches()
        {
            using (var client = _site.Client(_site.SignIn("admin", "admin-pass")))
            {
                var status = JObject.Parse(client.GetStringAsync("api/cache/status").Result);

                // ToDictionary throws on a repeated Key, so the status must list each cache key
                // only once for the test to get past this line.
                var entries = status["Entries"].ToDictionary(e => (string)e["Key"], e => (int)e["ItemCount"]);
                foreach (var key in new[] { "ElementType_All", "DataType_All", "IconClass_All", "ProgramType_All", "AuditLogAction_All", "ElementValidationType_All" })
                    Assert.Contains(key, entries.Keys);
                // Presence alone is not enough for this key: its cache must report exactly 22
                // items.
                Assert.Equal(22, entries["ElementType_All"]);
            }
        }

        [Fact]
        public void AnUnhandledErrorIsLoggedToTheErrorTable()
        {
            // The unknown controller must answer 404 and still pass through the error logging
            // whose row is read next.
            using (var client = _site.Client())
                Assert.Equal(HttpStatusCode.NotFound, client.GetAsync("NoSuchPage/Index").Result.StatusCode);

            using (var connection = _site.Database())
            using (var command = new SQLiteCommand("SELECT Level, Message, HttpMethod FROM Error WHERE RequestUrl LIKE @url", connection))
            {
                // The leading % lets the pattern match whatever scheme, host and port precede the
                // path in the logged URL.
                command.Parameters.AddWithValue("@url", "%/NoSuchPage/Index");
                using (var row = command.ExecuteReader())
                {
                    // Read answers false when no row matched, so a missing log row fails here
                    // rather than at GetString.
                    Assert.True(row.Read());
                    Assert.Equal("Error", row.GetString(0));
                    Assert.Equal("Unhandled application error (last resort)", row.GetString(1));
                    Assert.Equal("GET", row.GetString(2));
                }
            }

            // When the database write fails, the event goes to the day's log file instead.
            using (var connection = _site.Database())
                new SQLiteCommand("ALTER TABLE Error RENAME TO ErrorAside", connection).ExecuteNonQuery();
            // From here until the finally block the Error table is absent under its usual name.
            try
            {
                using (var client = _site.Client())
                    client.GetAsync("NoSuchPage/Fallback").Wait();
                // Every file in the folder is searched, so the test does not depend on how the log
                // file is named.
                var logs = System.IO.Directory.GetFiles(System.IO.Path.Combine(_site.RunDirectory, "webroot", "Logs"));
                Assert.Contains(logs, log => System.IO.File.ReadAllText(log).Contains("Unhandled application error (last resort)"));
            }
            finally
            {
                // Runs even when the assertion above fails, putting the Error table back for later
                // tests.
                using (var connection = _site.Database())
                    new SQLiteCommand("ALTER TABLE ErrorAside RENAME TO Error", connection).ExecuteNonQuery();
            }
        }
    }
}
