/*
 * Drives the batch routes through the running site as the batch process would, sending the
 * X-Batch-Api-Key read from the site's Web.config. It checks the answers, the database rows the
 * routes leave and the e-mails dropped in the site's mail pickup folder. The inherited SiteJobs
 * helpers set up programs, props, templates and applications. Some rows are written straight
 * through Site.Model() to stage mappings and timestamps that no called route sets. E-mail
 * templates are saved before a route runs, so each sent subject can be matched to its step and
 * batch.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>
    /// The batch routes through the site, called with the batch key as the batch process does: the batch job, batch
    /// status with its e-mails, batch e-mails; then the rules they rest on.
    /// </summary>
    public class BatchJobTests : SiteJobs
    {
        public BatchJobTests(SiteFixture site) : base(site) { }

        /// <summary>Sends a request with the key of the site's Web.config as start.sh writes it.</summary>
        private HttpResponseMessage Batch(HttpMethod method, string path, object body = null)
        {
            var request = new HttpRequestMessage(method, path);
            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            // The key is read from Web.config on every call. Single throws when the file has no
            // BatchServiceApiKey entry or more than one.
            request.Headers.Add("X-Batch-Api-Key", XDocument.Load(Path.Combine(Site.RunDirectory, "webroot", "Web.config")).Descendants("add")
                .Single(a => (string)a.Attribute("key") == "BatchServiceApiKey").Attribute("value").Value);
            return Client.SendAsync(request).Result;
        }

        /// <summary>The subjects of the e-mails in the site's pickup folder.</summary>
        private string[] MailSubjects() => Directory.GetFiles(Path.Combine(Site.RunDirectory, "mail"))
            .SelectMany(File.ReadAllLines).Where(l => l.StartsWith("Subject: ")).Select(l => l.Substring(9)).ToArray();

        /// <summary>
        /// Saves a template addressed to a fixed mailbox and reads its id from the EmailTemplates
        /// list the save answers, picking the template by short name. Single throws if two
        /// templates share that name.
        /// </summary>
        private int SaveEmailTemplate(string shortName, string subject, string body = "Body") =>
            (int)Json(Post("api/Templates/SaveEmailTemplate", new { ShortName = shortName, MailTo = "ops@example.org", MailSubject = subject, MailBody = body }))
                ["EmailTemplates"].Single(t => (string)t["ShortName"] == shortName)["EmailTemplateId"];

        [Fact]
        public void EsaContractDataAnswersTheContractsOfTheMappedEsaProgramsToTheBatchKeyOnly()
        {
            // The random suffix keeps this program's name apart from programs that other tests
            // create in the same database.
            var programId = CreateProgram("EsaJob" + Guid.NewGuid().ToString("N").Substring(0, 8));
            using (var model = Site.Model())
            {
                // Maps the new program to ESA program 501, whose contracts the assertion below
                // expects under the name Site Development Grants.
                model.QuareRioEsaProgramMappings.Add(new QuareRioEsaProgramMapping { ZENDALIXProgramId = programId, ESAProgramId = 501 });
                model.SaveChanges();
            }
            // Without the batch key header, the same route answers 401.
            Assert.Equal(HttpStatusCode.Unauthorized, Client.GetAsync("api/batchJob/esaContractData").Result.StatusCode);

            var contracts = Json(Batch(HttpMethod.Get, "api/batchJob/esaContractData"));
            // Only contracts under that program name are compared, in their order, so contracts of
            // other mapped programs do not disturb the check.
            Assert.Equal(new[] { ("E-1001", "Riverside Works LLC"), ("E-1002", "Hilltop Partners") },
                contracts.Where(c => (string)c["ProgramName"] == "Site Development Grants").Select(c => ((string)c["EsaId"], (string)c["EntityName"])));
        }

        [Fact]
        public void ABatchIsInitializedRefusedASecondStartEndedAndAnotherAbortedEachWithItsEmail()
        {
            // Each template's short name is its step, and its subject carries {{BatchName}}, so a
            // subject such as "Batch Initialized: Nightly" shows both the step and the batch.
            foreach (var step in new[] { "Batch Initialized", "Batch Processed", "Batch Aborted" })
                SaveEmailTemplate(step, step + ": {{BatchName}}");

            Assert.True((int)Json(Batch(HttpMethod.Post, "api/batchStatus/initialize", new { BatchName = "Nightly" }))["BatchStatusId"] > 0);
            // While Nightly has a started run, a second initialize answers 409.
            Assert.Equal(HttpStatusCode.Conflict, Batch(HttpMethod.Post, "api/batchStatus/initialize", new { BatchName = "Nightly" }).StatusCode);
            Assert.Equal(HttpStatusCode.OK, Batch(HttpMethod.Put, "api/batchStatus/Nightly/end").StatusCode);
            // Once Nightly has ended, ending it again finds no started run and answers 404.
            Assert.Equal(HttpStatusCode.NotFound, Batch(HttpMethod.Put, "api/batchStatus/Nightly/end").StatusCode);
            Json(Batch(HttpMethod.Post, "api/batchStatus/initialize", new { BatchName = "Weekly" }));
            Assert.Equal(HttpStatusCode.OK, Batch(HttpMethod.Put, "api/batchStatus/Weekly/abort", new { ExceptionMessage = "Failed", StackTrace = "at Weekly.Run()" }).StatusCode);
            // The same holds for abort: after Weekly is aborted, a second abort answers 404.
            Assert.Equal(HttpStatusCode.NotFound, Batch(HttpMethod.Put, "api/batchStatus/Weekly/abort", new { ExceptionMessage = "Failed" }).StatusCode);

            // The subjects are filtered by batch name and sorted, because the pickup folder also
            // holds mail from other tests and Directory.GetFiles gives no fixed order.
            Assert.Equal(new[] { "Batch Aborted: Weekly", "Batch Initialized: Nightly", "Batch Initialized: Weekly", "Batch Processed: Nightly" },
                MailSubjects().Where(m => m.EndsWith(": Nightly") || m.EndsWith(": Weekly")).OrderBy(m => m));
            // Ordering by id puts Nightly's run before Weekly's. Only the aborted run keeps the
            // stack trace in Exception.
            using (var model = Site.Model())
                Assert.Equal(new[] { ("Ended", (string)null), ("Aborted", "at Weekly.Run()") },
                    model.BatchStatus.Where(b => b.BatchName == "Nightly" || b.BatchName == "Weekly").OrderBy(b => b.BatchStatusId).ToList().Select(b => (b.Status, b.Exception)));
        }

        [Fact]
        public void AStartedRunOlderThanTheStaleThresholdIsAbortedWhenTheBatchStartsAgain()
        {
            using (var model = Site.Model())
            {
                // Starting 25 hours back makes this run older than the stale threshold the test
                // name speaks of.
                var started = DateTime.Now.AddHours(-25);
                model.BatchStatus.Add(new BatchStatus { BatchName = "Stale", Status = "Started", StartDateTime = started, CreatedDateTime = started, LastUpdatedDateTime = started });
                model.SaveChanges();
            }

            // Initialize must succeed despite the old started run, rather than answer the 409 that
            // a live run gets.
            var id = (int)Json(Batch(HttpMethod.Post, "api/batchStatus/initialize", new { BatchName = "Stale" }))["BatchStatusId"];

            using (var model = Site.Model())
            {
                var runs = model.BatchStatus.Where(b => b.BatchName == "Stale").OrderBy(b => b.BatchStatusId).ToList();
                // The old row is now aborted and a new row is started, and the new row's id is the
                // one initialize answered.
                Assert.Equal(new[] { "Aborted", "Started" }, runs.Select(b => b.Status));
                Assert.StartsWith("Auto-aborted during re-initialization", runs[0].Exception);
                Assert.Equal(id, runs[1].BatchStatusId);
            }
        }

        [Fact]
        public void ABatchEmailGoesToTheContactOfAnApplicationWhoseConditionValueIsOlderThanHoursToWait()
        {
            var programId = CreateProgram("Prog Batch Mail");
            // props[0] holds the contact address, props[1] the status the condition checks, and
            // props[2] the name put into the body.
            var props = CreateProps(programId, "Contact Email", "Mail Status", "Mail Name");
            var templateId = SaveEmailTemplate("Mail Reminder", "Reminder {{applicationName}} of {{programName}}", "Dear {{name}}");
            // Fills the body's {{name}} key from the Mail Name prop.
            Json(Put("api/Templates/SaveEmailTemplateProps", new { EmailTemplateId = templateId, EmailTemplateProps = new[] { new { PropId = props[2], KeyToBeReplaced = "name" } } }));
            var batchEmailId = (int)Json(Post("api/Templates/SaveBatchEmail", new { BatchEmailId = 0, EmailTemplateId = templateId, Active = true, BatchEmailPrograms = new[] { new { ZENDALIXProgramId = programId, Active = true } } }))
                ["BatchEmails"].Single(b => (int)b["EmailTemplateId"] == templateId)["BatchEmailId"];
            // The condition matches applications whose Mail Status is Approved, with a wait of 48
            // hours.
            Json(Post("api/Templates/SaveBatchEmailCondition", new { BatchEmailConditionId = 0, BatchEmailId = batchEmailId, PropId = props[1], Value = "Approved", HoursToWait = 48 }));
            // The recent application comes first: with local testing on, only the first e-mail of a condition goes out.
            foreach (var (name, hours) in new[] { ("Mail Recent", 47), ("Mail Waited", 49) })
            {
                var applicationId = CreateApplication(programId, name);
                using (var model = Site.Model())
                {
                    // All three values of an application are backdated by the same number of
                    // hours, so the two applications fall on either side of the wait: 49 is more
                    // than 48 and should send, while 47 is less and should not.
                    model.PropValues.AddRange(new[] { (props[0], name + "@example.org"), (props[1], "Approved"), (props[2], "Ada " + name) }.Select(v => new PropValue
                    {
                        ZENDALIXApplicationId = applicationId, PropId = v.Item1, DBValue = v.Item2,
                        CreatedDateTime = DateTime.Now.AddHours(-hours), LastUpdatedDateTime = DateTime.Now.AddHours(-hours),
                    }));
                    model.SaveChanges();
                }
            }

            Assert.Equal(HttpStatusCode.OK, Batch(HttpMethod.Post, "api/batchEmail/process").StatusCode);

            // Under local testing the earlier Mail Recent would have been the one mail sent had it
            // passed the wait, so this single Waited subject shows that the 48 hours were applied.
            Assert.Equal(new[] { "Reminder Mail Waited of Prog Batch Mail" }, MailSubjects().Where(m => m.StartsWith("Reminder Mail")));
            using (var model = Site.Model())
            {
                // The sent mail is also audited: its audit value row holds the filled body, and
                // its audit log row ties it to the program.
                var audit = model.AuditLogEmailValues.Single(v => v.EmailSubject == "Reminder Mail Waited of Prog Batch Mail");
                Assert.Equal("Dear Ada Mail Waited", audit.EmailBody);
                Assert.Equal(programId, model.AuditLogs.Single(a => a.AuditLogId == audit.AuditLogId).ZENDALIXProgramId);
            }
        }
    }
}
