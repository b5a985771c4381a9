using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Xml.Linq;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>The batch job through the site, called with the batch key as the batch process does.</summary>
    public class BatchJobTests : SiteJobs
    {
        public BatchJobTests(SiteFixture site) : base(site) { }

        [Fact]
        public void EsaContractDataAnswersTheContractsOfTheMappedEsaProgramsToTheBatchKeyOnly()
        {
            var programId = CreateProgram("EsaJob" + Guid.NewGuid().ToString("N").Substring(0, 8));
            using (var model = Site.Model())
            {
                model.QuareRioEsaProgramMappings.Add(new QuareRioEsaProgramMapping { ZENDALIXProgramId = programId, ESAProgramId = 501 });
                model.SaveChanges();
            }
            Assert.Equal(HttpStatusCode.Unauthorized, Client.GetAsync("api/batchJob/esaContractData").Result.StatusCode);

            var request = new HttpRequestMessage(HttpMethod.Get, "api/batchJob/esaContractData");
            // The key of the site's Web.config as start.sh writes it.
            request.Headers.Add("X-Batch-Api-Key", XDocument.Load(Path.Combine(Site.RunDirectory, "webroot", "Web.config")).Descendants("add")
                .Single(a => (string)a.Attribute("key") == "BatchServiceApiKey").Attribute("value").Value);
            var contracts = Json(Client.SendAsync(request).Result);
            Assert.Equal(new[] { ("E-1001", "Riverside Works LLC"), ("E-1002", "Hilltop Partners") },
                contracts.Where(c => (string)c["ProgramName"] == "Site Development Grants").Select(c => ((string)c["EsaId"], (string)c["EntityName"])));
        }
    }
}
