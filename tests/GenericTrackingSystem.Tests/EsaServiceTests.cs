/*
 * Checks the rules of ESAService against the ESA HTTP service that EsaStandInFixture runs, which
 * EsaApiHttpClient reaches through the settings the fixture wrote. xUnit builds the class for each
 * test, so each test starts from a freshly created schema in its own DataDirectory. Tests that
 * need mappings save them with Arrange, then build a service on a new context so it reads what was
 * saved. The expected ids, contract numbers and names are the records that service returns for
 * programs 9001 and 9002 and ESA programs 501 and 502.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>
    /// The rules of ESAService over EsaApiHttpClient and the ESA stand-in's data (esa-data.json): the contract data of the
    /// mapped ESA programs, the application made for an ESA id, the report flags and filters, the grantee lookups.
    /// </summary>
    [Collection("Database")]
    public class EsaServiceTests : FreshDatabase, IClassFixture<EsaStandInFixture>
    {
        /// <summary>
        /// The fixture parameter is taken only so that xUnit starts the ESA process before these
        /// tests and shares it across them.
        /// </summary>
        public EsaServiceTests(EsaStandInFixture esa)
        {
            TrackingSystemDatabase.EnsureCreated();
        }

        /// <summary>A service over a new context, so it reads what was saved before; its unit of work is disposed with the test.</summary>
        private ESAService NewService()
        {
            // Each service gets its own context, so it reads only what has been saved.
            var unitOfWork = new SqlRepoUnitOfWork(new TrackingSystem());
            // Registered so that FreshDatabase.Dispose disposes the unit of work before it clears
            // the connection pools and deletes the folder.
            Disposables.Add(unitOfWork);
            return new ESAService(new EsaApiHttpClient(), unitOfWork);
        }

        /// <summary>
        /// Keeps the order the service returns, so the assertions below also check the order.
        /// </summary>
        private static string[] EsaIds(EsaDataDTO data) => data.EsaApplicationData.Select(a => a.EsaId).ToArray();

        [Fact]
        public void TheContractDataIsThatOfEachMappedEsaProgramOnce()
        {
            // With no mappings saved yet, there is no contract data.
            Assert.Empty(NewService().GetESAContractDataAsync());

            var system = NewSystem();
            // Two programs map to the same ESA program, 502; the single E-2001 below shows that
            // the contract data comes once per distinct ESA program, not once per mapping.
            Arrange(new QuareRioEsaProgramMapping { ZENDALIXProgram = NewProgram(system, "First"), ESAProgramId = 502 },
                new QuareRioEsaProgramMapping { ZENDALIXProgram = NewProgram(system, "Second"), ESAProgramId = 502 });

            Assert.Equal(new[] { "E-2001" }, NewService().GetESAContractDataAsync().Cast<EsaContractDataDTO>().Select(c => c.EsaId));
        }

        [Fact]
        public void AnApplicationIsMadeOnceForAnEsaRecordOfTheEsaProgramThatTheProgramIsMappedTo()
        {
            var program = NewProgram(NewSystem(), "Mapped");
            Arrange(new QuareRioEsaProgramMapping { ZENDALIXProgram = program, ESAProgramId = 501 });
            var service = NewService();

            // E-2001 belongs to ESA program 502 while this program maps only to 501, so the
            // service refuses with a message containing "No mapping".
            Assert.Contains("No mapping", Assert.Throws<Exception>(() => service.CreateBOSApplicationForEsaId("E-2001", program.ZENDALIXProgramId, 3)).Message);
            // An ESA id the service doesn't know also throws; the message isn't checked.
            Assert.Throws<Exception>(() => service.CreateBOSApplicationForEsaId("E-9999", program.ZENDALIXProgramId, 3));
            var id = service.CreateBOSApplicationForEsaId("E-1001", program.ZENDALIXProgramId, 3);
            // A second service on a new context returns the same id for the same ESA id, and the
            // Single below confirms that only one application exists.
            Assert.Equal(id, NewService().CreateBOSApplicationForEsaId("E-1001", program.ZENDALIXProgramId, 3));

            using (var context = new TrackingSystem())
            {
                var application = context.ZENDALIXApplications.Single();
                // The tuple compares all fields at once: ShortName is the ESA id, Description
                // comes from the ESA record, and CreatedById is the user id argument, 3.
                Assert.Equal((id, program.ZENDALIXProgramId, "E-1001", "Clean-up of the old mill site", 3),
                    (application.ZENDALIXApplicationId, application.ZENDALIXProgramId, application.ShortName, application.Description, application.CreatedById));
                // The application is also linked to the ESA id through an external source named
                // "ESA".
                var link = context.ApplicationExternalSourceValues.Include(v => v.ExternalSource).Single();
                Assert.Equal((id, "E-1001", "ESA"), (link.ZENDALIXApplicationId, link.ExternalReferenceID, link.ExternalSource.Name));
            }
        }

        [Fact]
        public void TheReportDataHoldsWhatItsFlagsAskForAndLeavesOutTheLoansWithALinkedGrantWhenAsked()
        {
            // With the first three flags set and the fourth clear, every record of program 9001
            // comes back in the service's order, along with two invoices and two invoice items.
            var full = NewService().GetEsaReportData(true, true, true, false, "", 9001);
            Assert.Equal(new[] { "E-1001", "E-2001", "E-2002", "E-1002" }, EsaIds(full));
            Assert.Equal((2, 2), (full.EsaInvoices.Count, full.EsaInvoiceItems.Count));
            Assert.All(full.EsaApplicationData, a => Assert.NotNull(a.Codes + a.ProjectManager));

            // Setting the fourth flag drops E-2001, the loan with a linked grant; with the other
            // flags clear, there are no invoices and no codes or project manager.
            var bare = NewService().GetEsaReportData(false, false, false, true, "", 9001);
            Assert.Equal(new[] { "E-1001", "E-2002", "E-1002" }, EsaIds(bare));
            Assert.Equal((0, 0), (bare.EsaInvoices.Count, bare.EsaInvoiceItems.Count));
            // ?? returns null only when both Codes and ProjectManager are null.
            Assert.All(bare.EsaApplicationData, a => Assert.Null(a.Codes ?? a.ProjectManager));

            // A non-empty id filter narrows the report to that one record.
            Assert.Equal(new[] { "E-2001" }, EsaIds(NewService().GetEsaReportData(false, false, false, false, "E-2001", 9001)));
        }

        [Fact]
        public void EachReportAnswersTheRowsOfItsProgramAndFilters()
        {
            var service = NewService();
            // The year, status and region filters take comma-separated lists; here two statuses
            // match two records.
            Assert.Equal(new[] { "E-2002", "E-1002" }, EsaIds(service.GetLegislativeDistrictReportData(9001, "2023", "Funded,Review", "South")));
            Assert.Equal(new[] { "E-1001", "E-2001" }, EsaIds(service.GetProjectListReportData(9001, "2024", "Funded", "North")));
            // Program 9002 with empty filters gives no rows.
            Assert.Empty(EsaIds(service.GetProjectListReportData(9002, "", "", "")));
            Assert.Equal(new[] { "E-1001", "E-2001" }, EsaIds(service.GetEsaAvailableFundsData(9001, "2024", "")));
            // Two years and a contract number narrow the funds to E-2001, carrying only invoice 2.
            var funds = service.GetEsaAvailableFundsData(9001, "2023,2024", "C-502-01");
            Assert.Equal(new[] { "E-2001" }, EsaIds(funds));
            Assert.Equal(2, funds.EsaInvoices.Single().InvoiceId);
            Assert.Equal(new[] { "E-1002" }, EsaIds(service.GetApprovedProjectData(9001, "Approved", "2023", "")));
        }

        [Fact]
        public async Task TheGranteeLookupsAnswerTheRecordsOfTheirKeys()
        {
            var service = NewService();
            Assert.Equal(new[] { "C-501-01", "C-501-02" }, service.GetGranteeDetailsAssociatedWithUserLogon("partner@example.org").Select(g => g.ContractNumber));
            Assert.Equal("Hilltop Partners", service.GetGranteeDetailAssociatedWithUserLogonAndFein("partner@example.org", "22-2222222").GranteeName);
            // A logon that doesn't go with the FEIN gives null rather than an exception.
            Assert.Null(service.GetGranteeDetailAssociatedWithUserLogonAndFein("lender@example.org", "22-2222222"));
            Assert.Equal("C-502-01", service.GetGranteeByEsaProgramIdAndFein(502, "11-1111111", null).ContractNumber);
            // GetGranteeEsaData is the only asynchronous lookup here and is awaited.
            Assert.Equal("E-1002", (await service.GetGranteeEsaData("C-501-02")).EsaId);
            // The ESA programs come back ordered 501, then 502.
            Assert.Equal(new[] { 501, 502 }, service.GetEsaPrograms().Select(p => p.MelbenexProgramId));
        }
    }
}
