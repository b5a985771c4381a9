using System;
using System.Data.SQLite;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>
    /// Base of the job tests through the started site: signed in as the stand-in's administrator, with the calls a
    /// browser makes and the systems, programs and applications the jobs rest on.
    /// </summary>
    [Collection("Site")]
    public abstract class SiteJobs : IDisposable
    {
        protected readonly SiteFixture Site;
        protected readonly CookieContainer Cookies;
        protected readonly HttpClient Client;

        protected SiteJobs(SiteFixture site)
        {
            Site = site;
            Cookies = site.SignIn("admin", "admin-pass");
            Client = site.Client(Cookies);
        }

        protected HttpResponseMessage Post(string path, object body) =>
            Client.PostAsync(path, new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")).Result;

        protected HttpResponseMessage Put(string path, object body) =>
            Client.PutAsync(path, new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")).Result;

        protected HttpResponseMessage Delete(string path) => Client.DeleteAsync(path).Result;

        /// <summary>GETs the path, asserts 200 and answers the JSON.</summary>
        protected JToken Get(string path)
        {
            var response = Client.GetAsync(path).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>Answers the JSON of a response after asserting its status.</summary>
        protected static JToken Json(HttpResponseMessage response, HttpStatusCode status = HttpStatusCode.OK)
        {
            var text = response.Content.ReadAsStringAsync().Result;
            Assert.True(status == response.StatusCode, $"{response.StatusCode}: {text}");
            return JToken.Parse(text);
        }

        /// <summary>Sets a cookie of the signed-in browser ("program", "application", ...).</summary>
        protected void SetCookie(string name, object value) => Cookies.Add(new Uri(Site.Url), new Cookie(name, value.ToString()));

        protected long Count(string sql, int id)
        {
            using (var connection = Site.Database())
            using (var command = new SQLiteCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@id", id);
                return (long)command.ExecuteScalar();
            }
        }

        protected JToken ListedSystem(string shortName) =>
            Get("api/ZENDALIXSystems/GetZENDALIXSystemAdminViewModel")["ZENDALIXSystems"]
                .Select(s => s["ZENDALIXSystem"]).SingleOrDefault(s => (string)s["ShortName"] == shortName);

        protected JToken ListedProgram(string shortName) =>
            Get("api/ZENDALIXPrograms/GetZENDALIXPrograms").SingleOrDefault(p => (string)p["ShortName"] == shortName);

        protected int CreateSystem(string shortName)
        {
            Assert.Equal(HttpStatusCode.OK, Post("api/ZENDALIXSystems/SaveSystem", new { ZENDALIXSystemId = 0, ShortName = shortName, Description = "Made by a test", Active = true }).StatusCode);
            return (int)ListedSystem(shortName)["ZENDALIXSystemId"];
        }

        protected int CreateProgram(int systemId, string shortName)
        {
            Assert.Equal(HttpStatusCode.OK, Post("api/ZENDALIXPrograms/SaveProgram", new { ZENDALIXProgramId = 0, ZENDALIXSystemId = systemId, ShortName = shortName, Description = "Made by a test", Active = true }).StatusCode);
            return (int)ListedProgram(shortName)["ZENDALIXProgramId"];
        }

        /// <summary>A program of a new system, both made through the routes.</summary>
        protected int CreateProgram(string shortName) => CreateProgram(CreateSystem("Sys of " + shortName), shortName);

        /// <summary>An application of the program: the test's own input through the EF model (no route creates one).</summary>
        protected int CreateApplication(int programId, string shortName)
        {
            using (var model = Site.Model())
            {
                var application = new ZENDALIXApplication
                {
                    ZENDALIXProgramId = programId, ShortName = shortName, Description = "Made by a test", Status = true,
                    CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now,
                };
                model.ZENDALIXApplications.Add(application);
                model.SaveChanges();
                return application.ZENDALIXApplicationId;
            }
        }

        /// <summary>
        /// Signs the browser into a new program (the "program" cookie) for the routes whose gate asks for a program in
        /// which the person holds the role (RoleLevel = "System Admin").
        /// </summary>
        protected int ChooseNewProgram()
        {
            var programId = CreateProgram("Prog " + Guid.NewGuid().ToString("N"));
            SetCookie("program", programId);
            return programId;
        }

        /// <summary>
        /// A drop-down prop with a list of the given values (DBValue "0", "1", ...): the test's own input through the EF
        /// model (no route creates a prop with a list but the questionnaire upload).
        /// </summary>
        protected int CreateListProp(string shortName, params string[] values)
        {
            using (var model = Site.Model())
            {
                var list = new PropList { ShortName = shortName, Active = true, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
                var prop = new Prop { ShortName = shortName, Description = shortName, ElementTypeID = 3, DataTypeId = 1, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
                model.PropListValues.AddRange(values.Select((value, i) => new PropListValue
                {
                    PropList = list, DBValue = i.ToString(), DisplayValue = value, DisplayOrder = i, Active = true,
                    CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now,
                }));
                model.PropListValueLU.Add(new PropListValueLU { PropList = list, Prop = prop, ListOrientation = "Vertical", CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now });
                model.SaveChanges();
                return prop.PropId;
            }
        }

        /// <summary>Props placed in a section of the program: the test's own input through the EF model (no route creates one).</summary>
        protected int[] CreateProps(int programId, params string[] names)
        {
            using (var model = Site.Model())
            {
                var section = new Section { ZENDALIXProgramId = programId, ShortName = "Main", Description = "Main", CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
                var props = names.Select(n => new Prop { ShortName = n, Description = n, ElementTypeID = 2, DataTypeId = 1, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now }).ToList();
                model.PropFormats.AddRange(props.Select(p => new PropFormat { Section = section, Prop = p, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now }));
                model.SaveChanges();
                return props.Select(p => p.PropId).ToArray();
            }
        }

        public void Dispose()
        {
            Client.Dispose();
        }
    }
}
