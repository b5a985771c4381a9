/*
 * Exercises the report XML routes of the running site against applications that each test makes
 * for itself through the EF model. App adds an application to the fixed program, with optional
 * prop values and an optional ESA link, and returns its unique project name. Rows fetches a
 * report, checks for a 200 answer with an XML media type, and keeps only the rows whose
 * ProjectName is among the names given, so rows left in the shared database by other tests do not
 * disturb the assertions. Values then picks one element out of each kept row. Applicant names,
 * amounts, contract numbers and districts come from the ESA record each id links to, which the
 * tests do not write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Xml.Linq;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>
    /// The report XML routes on the started site, over applications of the program that the ESA stand-in's report rows
    /// name (ZendalixProgramId 9001 in esa-data.json), each linked to its ESA record and with prop values named as
    /// Constants.FieldNames: the tests' own input (no route creates them). Each test picks out the rows of its own
    /// applications by their project names.
    /// </summary>
    public class ReportXmlDataJobsTests : SiteJobs
    {
        /// <summary>
        /// Every application goes into this one program, whose id is fixed so that it matches the
        /// program the ESA report rows name; each report URL passes it as programId.
        /// </summary>
        private const int EsaProgram = 9001;

        public ReportXmlDataJobsTests(SiteFixture site) : base(site) { }

        /// <summary>
        /// A new application of the ESA program, linked to the ESA id (none when null), with the prop values; answers
        /// its project name. The program is made the first time, with its id, through SQL (no route gives a program
        /// the id of its choice).
        /// </summary>
        private string App(string esaId, params (string Prop, string Value)[] values)
        {
            // Each call opens and disposes its own model, whose DataDirectory the fixture points
            // at the running site's database.
            using (var model = Site.Model())
            {
                // The check runs on every call but the insert happens once per database; later
                // calls, from this test or any other, find the program and skip it. The system the
                // program belongs to is made first, and its id is the second SQL parameter.
                if (!model.ZENDALIXProgram.Any(p => p.ZENDALIXProgramId == EsaProgram))
                    model.Database.ExecuteSqlCommand("INSERT INTO ZENDALIXProgram (ZENDALIXProgramId, ZENDALIXSystemId, ShortName, Description, Active, RequireContractNumber, AllowsDraftSaveWithoutValidation, " +
                        "CreatedById, CreatedDateTime, LastUpdatedById, LastUpdatedDateTime) VALUES (@p0, @p1, 'ESA reports', 'ESA reports', 1, 0, 0, 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP)",
                        EsaProgram, CreateSystem("Sys of ESA reports"));
                // One timestamp serves the application, its prop values and any prop made here, so
                // their created and updated times match.
                var now = DateTime.Now;
                // The GUID keeps each project name unique across tests and runs, which Rows relies
                // on to pick out only this test's rows.
                var name = "Project " + Guid.NewGuid().ToString("N");
                // Add returns the tracked entity, so the prop values below can point at it before
                // it has an id.
                var application = model.ZENDALIXApplications.Add(new ZENDALIXApplication { ZENDALIXProgramId = EsaProgram, ShortName = name, Description = name, Status = true, CreatedDateTime = now, LastUpdatedDateTime = now });
                // Each pair becomes a prop value; the prop is reused by short name when the
                // database has one, otherwise a new prop is made with that name.
                foreach (var (prop, value) in values)
                    model.PropValues.Add(new PropValue
                    {
                        ZENDALIXApplication = application, DBValue = value, CreatedDateTime = now, LastUpdatedDateTime = now,
                        Prop = model.Props.FirstOrDefault(p => p.ShortName == prop) ?? new Prop { ShortName = prop, Description = prop, ElementTypeID = 2, DataTypeId = 1, CreatedDateTime = now, LastUpdatedDateTime = now }
                    });
                // This first save gives the application its generated id, which the external link
                // below sets as a plain key value, so the link must come after it.
                model.SaveChanges();
                // With no ESA id the application gets no external link; the tests use this for
                // rows whose ESA columns come back empty or that a report leaves out.
                if (esaId != null)
                {
                    model.ApplicationExternalSourceValues.Add(new ApplicationExternalSourceValue { ZENDALIXApplicationId = application.ZENDALIXApplicationId, ExternalSourceId = 1, ExternalReferenceID = esaId });
                    model.SaveChanges();
                }
                // The project name is the handle each test uses to find its own rows in a report.
                return name;
            }
        }

        /// <summary>The rows of the report (its XML) that belong to the applications named, in the report's order.</summary>
        private static List<XElement> Rows(HttpClient client, string path, params string[] projects)
        {
            // Blocking on Result keeps the helper synchronous; the path carries the route's action
            // and its whole query string.
            var response = client.GetAsync("api/ReportXmlData/" + path).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("application/xml", response.Content.Headers.ContentType.MediaType);
            // Rows are the root's child elements. Casting a missing ProjectName element gives
            // null, which matches no name, so such rows drop out. The report's own order is kept,
            // so order assertions test the route's sorting.
            return XDocument.Parse(response.Content.ReadAsStringAsync().Result).Root.Elements().Where(r => projects.Contains((string)r.Element("ProjectName"))).ToList();
        }

        /// <summary>
        /// Same as above, with the signed-in client of the base class.
        /// </summary>
        private List<XElement> Rows(string path, params string[] projects) => Rows(Client, path, projects);

        /// <summary>
        /// A missing element gives null in the array, which lets a test assert an absent value,
        /// such as an unlinked application's ESAID.
        /// </summary>
        private static string[] Values(IEnumerable<XElement> rows, string field) => rows.Select(r => (string)r.Element(field)).ToArray();

        [Fact]
        public void TheProjectListAnswersSignedInUsersOnly()
        {
            // Two Review applications, one linked and one not, and a Funded one that the status
            // filter must drop.
            var esa = App("E-2002", ("AppStatus", "Review"), ("Score", "7"));
            var unlinked = App(null, ("AppStatus", "Review"));
            var funded = App("E-1001", ("AppStatus", "Funded"));

            // sortBy=projectname orders the rows by name; because the names hold GUIDs, the
            // expected order is computed with OrderBy instead of being written out.
            var rows = Rows($"GetBosProjectList?appStatus=Review&applicant=&programId={EsaProgram}&sortBy=projectname", esa, unlinked, funded);
            Assert.Equal(new[] { esa, unlinked }.OrderBy(n => n), Values(rows, "ProjectName"));
            var row = rows.Single(r => (string)r.Element("ProjectName") == esa);
            // The applicant name and the currency-formatted recommended amount come from ESA
            // record E-2002, while Score is the prop text as stored.
            Assert.Equal(("E-2002", "Valley Foods", "$45,000.00", "7"), ((string)row.Element("ESAID"), (string)row.Element("ApplicantName"), (string)row.Element("EsaRecommendedAmt"), (string)row.Element("Score")));
            // A partial lower-case applicant filter keeps the application whose ESA applicant name
            // holds it; the unlinked one has no applicant name to match.
            Assert.Equal(new[] { esa }, Values(Rows($"GetBosProjectList?appStatus=Review&applicant=valley&programId={EsaProgram}", esa, unlinked), "ProjectName"));
            // A new client carries no sign-in cookies, and the route must refuse it with 401.
            using (var anonymous = Site.Client())
                Assert.Equal(HttpStatusCode.Unauthorized, anonymous.GetAsync($"api/ReportXmlData/GetBosProjectList?appStatus=Review&applicant=&programId={EsaProgram}").Result.StatusCode);
        }

        [Fact]
        public void ApprovedProjectsAreThoseOfTheirCountiesAndFiscalYears()
        {
            // E-1001 and E-1002 lie in counties 41 and 43 on the ESA side; the unlinked
            // application has no county and drops out although its FY matches.
            var north = App("E-1001", ("FY", "2024"), ("GrantAmount", "50000"), ("BoardApprovalDate", "03/15/2024"));
            var south = App("E-1002", ("FY", "2024"));
            var notInEsa = App(null, ("FY", "2024"));

            // countyIds takes a comma-separated list, and empty date bounds leave the funding date
            // unfiltered.
            Assert.Equal(new[] { north, south }, Values(Rows($"GetBosApprovedProjects?countyIds=41,43&fundingDateLow=&fundingDateUp=&fiscalYear=2024&programId={EsaProgram}", north, south, notInEsa), "ProjectName"));
            var row = Rows($"GetBosApprovedProjects?countyIds=41&fundingDateLow=&fundingDateUp=&fiscalYear=2024&programId={EsaProgram}", north, south).Single();
            // BoardApprovalDateValue is the prop's 03/15/2024 parsed and written in ISO form with
            // a time, while GrantAmount is the prop text unchanged.
            Assert.Equal((north, "E-1001", "41", "50000", "2024-03-15T00:00:00"),
                ((string)row.Element("ProjectName"), (string)row.Element("ESAID"), (string)row.Element("CountyId"), (string)row.Element("GrantAmount"), (string)row.Element("BoardApprovalDateValue")));
        }

        [Fact]
        public void FundsAvailableHoldARowPerInvoiceLineOfTheProjectType()
        {
            // The ESA records of E-2001 and E-2002 are of type Loan and that of E-1001 is not, so
            // projectType=Loan drops the third application.
            var invoiced = App("E-2001", ("FY", "2024"));
            var bare = App("E-2002", ("FY", "2024"));
            var grant = App("E-1001", ("FY", "2024"));

            var rows = Rows($"GetBosFundsAvailable?fiscalYear=2024&projectType=Loan&approvalDateLow=&approvalDateUp=&programId={EsaProgram}", invoiced, bare, grant);
            Assert.Equal(new[] { invoiced, bare }, Values(rows, "ProjectName"));
            // A project with no invoice line still yields one row, with no InvoiceNbr value; the
            // invoiced one has the single line INV-2, its amount formatted as currency.
            Assert.Equal(new[] { "INV-2", null }, Values(rows, "InvoiceNbr"));
            Assert.Equal("$40,000.00", (string)rows[0].Element("Amount"));
        }

        [Fact]
        public void ApprovedLoansAreTheLoansClosedInTheirRange()
        {
            // The lower bound 2024-05-01 equals the closing date, so the bound is inclusive; the
            // other application has the same date but is not a loan on the ESA side, and the
            // contract number comes from E-2001.
            var loan = App("E-2001", ("LoanClosingDate", "05/01/2024"), ("LoanAmount", "80000"));
            var grant = App("E-1001", ("LoanClosingDate", "05/01/2024"));

            var row = Rows($"GetBosApprovedLoans?countyIds=&loanClosingDateLow=2024-05-01&loanClosingDateUp=&fiscalYear=&programId={EsaProgram}", loan, grant).Single();
            Assert.Equal((loan, "C-502-01", "80000"), ((string)row.Element("ProjectName"), (string)row.Element("ContractNumber"), (string)row.Element("LoanAmount")));
        }

        [Fact]
        public void FundingRequestsAreEveryApplicationOfTheirStatus()
        {
            // Funding requests take every application of the status, linked or not; the Draft one
            // is dropped by the filter.
            var linked = App("E-1001", ("AppStatus", "Submitted"), ("ProjectDescription", "Mill clean-up"));
            var unlinked = App(null, ("AppStatus", "Submitted"));
            var draft = App(null, ("AppStatus", "Draft"));

            var rows = Rows($"GetBosFundingRequest?appStatus=Submitted&applicant=&programId={EsaProgram}", linked, unlinked, draft);
            Assert.Equal(new[] { linked, unlinked }, Values(rows, "ProjectName"));
            // The unlinked row has no ESAID, while the linked row takes its applicant name from
            // E-1001 and its description from the prop.
            Assert.Equal(new[] { "E-1001", null }, Values(rows, "ESAID"));
            Assert.Equal(("Riverside Works LLC", "Mill clean-up"), ((string)rows[0].Element("ApplicantName"), (string)rows[0].Element("ProjectDescription")));
        }

        [Fact]
        public void LegislativeDistrictsAreThoseOfTheirCounties()
        {
            // countyNames=North picks the county of E-1001 by name; Congress, Senate and House are
            // the district numbers the report gives for that record.
            var north = App("E-1001", ("FY", "2024"), ("AppStatus", "Funded"));
            var south = App("E-1002", ("FY", "2024"), ("AppStatus", "Funded"));

            var row = Rows($"GetBosLegislativeDistricts?fiscalYear=2024&appStatus=Funded&applicant=&countyNames=North&programId={EsaProgram}", north, south).Single();
            Assert.Equal((north, "4", "15", "103"), ((string)row.Element("ProjectName"), (string)row.Element("Congress"), (string)row.Element("Senate"), (string)row.Element("House")));
        }

        [Fact]
        public void ProjectTrackingIsThatOfTheAccountManager()
        {
            // The account manager filter names the manager of ESA record E-2002, so only that
            // application passes; GA_ExecutedDate is the prop text as stored, and SAPNr comes from
            // the ESA record.
            var sams = App("E-2002", ("FY", "2023"), ("GA_ExecutedDate", "01/05/2024"));
            var pats = App("E-1001", ("FY", "2023"));

            var row = Rows($"GetBosProjectTracking?accountManager=Sam Lead&fiscalYear=2023&programId={EsaProgram}", sams, pats).Single();
            Assert.Equal((sams, "01/05/2024", "C-502-02"), ((string)row.Element("ProjectName"), (string)row.Element("GA_ExecutedDate"), (string)row.Element("SAPNr")));
        }

        [Fact]
        public void AFilterNoApplicationPassesAnswersNoRowsAndListsMatchInAnyCaseAndSpacing()
        {
            // fiscalYear=1999 matches nothing, and the report answers an empty list rather than
            // failing; the second call shows appStatus as a comma list whose items are trimmed and
            // compared without case, and countyNames compared without case.
            var funded = App("E-1001", ("FY", "2024"), ("AppStatus", "Funded"));

            Assert.Empty(Rows($"GetBosLegislativeDistricts?fiscalYear=1999&appStatus=&applicant=&countyNames=&programId={EsaProgram}", funded));
            Assert.Single(Rows($"GetBosLegislativeDistricts?fiscalYear=2024&appStatus= FUNDED , Review&applicant=&countyNames=north&programId={EsaProgram}", funded));
        }

        [Fact]
        public void ADateRangeTakesTheDatesWithinItsBoundsOnly()
        {
            // Both bounds are inclusive and prop dates may be US-style or ISO; 04/01/2024 falls
            // past the upper bound, and the value that is no date is left out instead of breaking
            // the report.
            var first = App("E-1001", ("BoardApprovalDate", "03/15/2024"));
            var last = App("E-1002", ("BoardApprovalDate", "2024-03-31"));
            var after = App("E-2001", ("BoardApprovalDate", "04/01/2024"));
            var notADate = App("E-2002", ("BoardApprovalDate", "pending"));

            Assert.Equal(new[] { first, last }, Values(Rows($"GetBosApprovedProjects?countyIds=&fundingDateLow=2024-03-15&fundingDateUp=2024-03-31&fiscalYear=&programId={EsaProgram}", first, last, after, notADate), "ProjectName"));
        }
    }
}
