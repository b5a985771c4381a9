using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>
    /// Tests that call the running site share one site, started once. They run apart from the other collections, since
    /// their EF model points |DataDirectory| at the site's App_Data (see <see cref="SiteFixture.Model"/>).
    /// </summary>
    [CollectionDefinition("Site", DisableParallelization = true)]
    public class SiteCollection : ICollectionFixture<SiteFixture> { }

    /// <summary>
    /// Starts the site as the README does (scripts/start.sh: the stand-ins, the FastCGI server and nginx) on
    /// free loopback ports, with a run folder of its own, and stops it after the tests.
    /// </summary>
    public sealed class SiteFixture : IDisposable
    {
        private readonly string _repository;

        public SiteFixture()
        {
            _repository = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(_repository, "scripts", "start.sh")))
                _repository = Path.GetDirectoryName(_repository.TrimEnd('/'));
            RunDirectory = Path.Combine(Path.GetTempPath(), "gts-site-" + Guid.NewGuid().ToString("N"));
            Port = StandInsFixture.FreePort();
            var start = Script("start.sh", $"--no-build --run-dir {RunDirectory} --port {Port} --fastcgi-port {StandInsFixture.FreePort()}"
                + $" --securetoken-port {StandInsFixture.FreePort()} --keystone-port {StandInsFixture.FreePort()} --esa-port {StandInsFixture.FreePort()}");
            if (!start.WaitForExit(300000) || start.ExitCode != 0)
                throw new InvalidOperationException("the site did not start: " + start.StandardError.ReadToEnd());
        }

        public int Port { get; }

        public string RunDirectory { get; }

        public string Url => $"http://127.0.0.1:{Port}/";

        /// <summary>A client of the site that keeps its cookies and does not follow redirects.</summary>
        public HttpClient Client(CookieContainer cookies = null)
        {
            var handler = new HttpClientHandler { CookieContainer = cookies ?? new CookieContainer(), AllowAutoRedirect = false };
            return new HttpClient(handler) { BaseAddress = new Uri(Url) };
        }

        /// <summary>Signs in through the sign-in page and answers the cookies of the signed-in browser.</summary>
        public CookieContainer SignIn(string userName, string password)
        {
            var cookies = new CookieContainer();
            using (var client = Client(cookies))
            {
                var form = new FormUrlEncodedContent(new Dictionary<string, string> { ["Username"] = userName, ["Password"] = password });
                var response = client.PostAsync("Login/Index", form).Result;
                if (response.StatusCode != HttpStatusCode.Found)
                    throw new InvalidOperationException($"sign-in of {userName} answered {response.StatusCode}");
            }
            return cookies;
        }

        /// <summary>A connection to the site's database.</summary>
        public SQLiteConnection Database()
        {
            var connection = new SQLiteConnection($"data source={Path.Combine(RunDirectory, "webroot", "App_Data", "TrackingSystem.db")}");
            connection.Open();
            return connection;
        }

        /// <summary>The EF model on the site's database, for a test's own input that no route creates.</summary>
        public QuareRio.Repository.Domain.TrackingSystem Model()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", Path.Combine(RunDirectory, "webroot", "App_Data"));
            return new QuareRio.Repository.Domain.TrackingSystem();
        }

        private Process Script(string name, string arguments)
        {
            return Process.Start(new ProcessStartInfo("bash", $"\"{Path.Combine(_repository, "scripts", name)}\" {arguments}")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                WorkingDirectory = _repository,
            });
        }

        public void Dispose()
        {
            Script("stop.sh", $"--run-dir {RunDirectory}").WaitForExit(30000);
            SQLiteConnection.ClearAllPools();
            Directory.Delete(RunDirectory, true);
        }
    }
}
