/*
 * Integration tests that drive the workflow step, restriction and step process routes of the
 * running site and check both the JSON answers and the rows left in the database. Each test builds
 * its own program, workflow and prop straight through the model. It then adds steps and processes
 * through the routes, taking their ids from the Created answers. The helpers inherited from
 * SiteJobs share one signed-in client, so tests only stay apart through the fresh ids each one
 * creates.
 */
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>
    /// The workflow step, step restriction and step process routes, signed in as the administrator, on the started
    /// site. Workflows, their props and workflow applications are the tests' own input (no route creates them).
    /// </summary>
    public class WorkflowJobsTests : SiteJobs
    {
        /// <summary>
        /// Profile ids that the site's data already holds; the assertions expect 1 to be listed as
        /// "System Admin" and 17 as "Global".
        /// </summary>
        private const int SystemAdminProfile = 1, GlobalProfile = 17;

        public WorkflowJobsTests(SiteFixture site) : base(site)
        {
        }

        /// <summary>A workflow of a new program, with a prop for its steps: (program, workflow, prop).</summary>
        private (int Program, int Workflow, int Prop) NewWorkflow()
        {
            // The Guid suffix, formatted as 32 hex digits without hyphens, keeps each test's
            // program name distinct on the shared site.
            var programId = CreateProgram("WF " + Guid.NewGuid().ToString("N"));
            using (var model = Site.Model())
            {
                var prop = model.Props.Add(new Prop { ShortName = "Status", Description = "Status", ElementTypeID = 2, DataTypeId = 1, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now });
                var workflow = model.Workflow.Add(new Workflow { Name = "Review", Description = "Made by a test", ZENDALIXProgramId = programId, Active = true });
                // One SaveChanges writes both rows; the ids read on the next line are only set
                // once the store has assigned them.
                model.SaveChanges();
                return (programId, workflow.WorkflowId, prop.PropId);
            }
        }

        /// <summary>
        /// Json demands a 201 Created answer before the id is read; a fresh userSessionId is sent
        /// with each call.
        /// </summary>
        private int AddStep((int Program, int Workflow, int Prop) workflow, string name, int displayOrder) =>
            (int)Json(Post($"api/WorkflowSteps?userSessionId={Guid.NewGuid()}", new { Name = name, Description = name, PropId = workflow.Prop, WorkflowId = workflow.Workflow, DisplayOrder = displayOrder }), HttpStatusCode.Created)["WorkflowStepId"];

        /// <summary>
        /// Each process is made for the Global profile; the casts fail the test if the answer lacks
        /// the id.
        /// </summary>
        private int AddProcess(int workflowId, int currentStepId, int nextStepId) =>
            (int)Json(Post("api/WorkflowStepProcesses", new { PersonProfileId = GlobalProfile, WorkflowId = workflowId, CurrentStepId = currentStepId, NextStepId = nextStepId, CurrentStep = new { WorkflowStepId = 0 } }), HttpStatusCode.Created)["WorkflowStepProcessId"];

        /// <summary>GETs a route that answers Ok() with no body.</summary>
        private void GetOk(string path) => Assert.Equal(HttpStatusCode.OK, Client.GetAsync(path).Result.StatusCode);

        /// <summary>
        /// Each entry is read as a tuple: Item1 the restriction id, Item2 the profile name, Item3
        /// the step name.
        /// </summary>
        private JToken Restrictions(int workflowId) => Get($"api/GetWorkflowStepRestrictions?workflowId={workflowId}");

        [Fact]
        public void StepsAreAddedUpdatedListedAndDeleted()
        {
            var workflow = NewWorkflow();
            var first = AddStep(workflow, "Draft", 2);
            var second = AddStep(workflow, "Submitted", 3);

            // The body has no PropId, yet the answer keeps the prop given at creation, which the
            // next line checks.
            var updated = Json(Put($"api/WorkflowSteps?userSessionId={Guid.NewGuid()}", new { WorkflowStepId = second, Name = "Sent", Description = "Renamed", DisplayOrder = 1, CausesValidation = true }));
            Assert.Equal(workflow.Prop, (int)updated["PropId"]);

            var model = Get($"api/WorkflowSteps/GetWorkflowStepsAdminViewModel?workflowId={workflow.Workflow}");
            Assert.Equal("Review", (string)model["WorkflowName"]);
            // The list follows DisplayOrder: the renamed step now has 1 and Draft keeps 2, so
            // "Sent" comes first.
            Assert.Equal(new[] { "Sent", "Draft" }, model["WorkflowSteps"].Select(s => (string)s["Name"]));
            Assert.True((bool)model["WorkflowSteps"][0]["CausesValidation"]);
            Assert.Equal("Status", (string)model["WorkflowSteps"][0]["PropName"]);

            Assert.Equal(HttpStatusCode.OK, Delete($"api/WorkflowSteps/{first}").StatusCode);
            // Count binds its second argument to @id in the query.
            Assert.Equal(0, Count("SELECT count(*) FROM WorkflowStep WHERE WorkflowStepId = @id", first));
        }

        [Fact]
        public void RestrictionsAreAddedListedAndRemoved()
        {
            var workflow = NewWorkflow();
            var step = AddStep(workflow, "Approved", 1);

            GetOk($"api/AddWorkflowStepRestriction?workflowId={workflow.Workflow}&personProfileId={GlobalProfile}&workflowStepId={step}");
            // Assert.Single both checks that there is one entry and returns it.
            var restriction = Assert.Single(Restrictions(workflow.Workflow));
            Assert.Equal("Global", (string)restriction["Item2"]);
            Assert.Equal("Approved", (string)restriction["Item3"]);
            // The route got only a workflow id, yet the stored row carries that workflow's program
            // id.
            Assert.Equal(1, Count("SELECT count(*) FROM WorkflowStepRestrictions WHERE ZENDALIXProgramId = @id", workflow.Program));

            GetOk($"api/RemoveWorkflowStepRestriction?workflowStepRestrictionId={(int)restriction["Item1"]}");
            Assert.Empty(Restrictions(workflow.Workflow));
        }

        [Fact]
        public void StepProcessesAreAddedListedUpdatedAndDeletedAndTheAdminFlagIsTheSignedInProfiles()
        {
            var workflow = NewWorkflow();
            var draft = AddStep(workflow, "Draft", 1);
            var sent = AddStep(workflow, "Sent", 2);
            var processId = AddProcess(workflow.Workflow, draft, sent);

            // The update reverses the step pair and moves the process to System Admin; this route
            // answers Created, not OK.
            Assert.Equal(HttpStatusCode.Created, Put("api/WorkflowStepProcesses", new { WorkflowStepProcessId = processId, PersonProfileId = SystemAdminProfile, WorkflowId = workflow.Workflow, CurrentStepId = sent, NextStepId = draft }).StatusCode);

            var path = $"api/WorkflowStepProcess/GetWorkFlowStepProcessesAdminViewModel?workflowId={workflow.Workflow}";
            var model = Get(path);
            Assert.True((bool)model["IsProgramAdmin"]);
            var process = Assert.Single(model["WorkflowStepProcesses"]);
            Assert.Equal(new[] { "System Admin", "Sent", "Draft" }, new[] { "PersonProfileName", "CurrentStepName", "NextStepName" }.Select(n => (string)process[n]));
            // The same request made as a non-admin user reports IsProgramAdmin as false, so the
            // flag depends on who is signed in.
            using (var user = Site.Client(Site.SignIn("user", "user-pass")))
                Assert.False((bool)JToken.Parse(user.GetStringAsync(path).Result)["IsProgramAdmin"]);

            Assert.Equal(HttpStatusCode.OK, Delete($"api/WorkflowStepProcesses/{processId}").StatusCode);
            Assert.Empty(Get(path)["WorkflowStepProcesses"]);
        }

        [Fact]
        public void TheCurrentStepIsThatOfTheLatestWorkflowApplicationOfTheApplicationCookie()
        {
            var workflow = NewWorkflow();
            var draft = AddStep(workflow, "Draft", 1);
            var sent = AddStep(workflow, "Sent", 2);
            var applicationId = CreateApplication(workflow.Program, "WF app");
            const string path = "api/WorkflowSteps/getCurrentStepByApplication";

            // With no application cookie set, the route refuses the request.
            Assert.Equal(HttpStatusCode.BadRequest, Client.GetAsync(path).Result.StatusCode);
            SetCookie("application", applicationId);
            // With the cookie set but no workflow application rows, the answer is JSON null rather
            // than an error.
            Assert.Equal(JTokenType.Null, Get(path).Type);

            using (var model = Site.Model())
            {
                // Both rows belong to the same application; the answer below names the step of the
                // row added last.
                foreach (var step in new[] { draft, sent })
                    model.WorkflowApplication.Add(new WorkflowApplication { ZENDALIXApplicationId = applicationId, WorkflowId = workflow.Workflow, CurrentStep = step, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now });
                model.SaveChanges();
            }
            Assert.Equal("Sent", (string)Get(path)["Name"]);
        }

        [Fact]
        public void DeletingAStepRemovesItsProcessesAndRestrictionsAndStepZeroIsABadRequest()
        {
            var workflow = NewWorkflow();
            var draft = AddStep(workflow, "Draft", 1);
            var sent = AddStep(workflow, "Sent", 2);
            var kept = AddStep(workflow, "Closed", 3);
            AddProcess(workflow.Workflow, draft, sent);
            var keptProcess = AddProcess(workflow.Workflow, kept, draft);
            AddProcess(workflow.Workflow, sent, kept);
            GetOk($"api/AddWorkflowStepRestriction?workflowId={workflow.Workflow}&personProfileId={GlobalProfile}&workflowStepId={sent}");
            GetOk($"api/AddWorkflowStepRestriction?workflowId={workflow.Workflow}&personProfileId={GlobalProfile}&workflowStepId={kept}");
            // Steps are ordered Draft, Sent, Closed, so index 1 is Sent; it appears in draft→sent
            // and sent→closed, giving 2.
            Assert.Equal(2, (int)Get($"api/WorkflowSteps/GetWorkflowStepsAdminViewModel?workflowId={workflow.Workflow}")["WorkflowSteps"][1]["ProcessCount"]);

            Assert.Equal(HttpStatusCode.OK, Delete($"api/WorkflowSteps/{sent}").StatusCode);

            // Count is reused for max here: of the three processes only closed→draft does not
            // touch Sent, so it is the sole survivor.
            Assert.Equal(keptProcess, Count("SELECT max(WorkflowStepProcessId) FROM WorkflowStepProcesses WHERE WorkflowId = @id", workflow.Workflow));
            Assert.Equal(1, Count("SELECT count(*) FROM WorkflowStepProcesses WHERE WorkflowId = @id", workflow.Workflow));
            // The restriction on Sent went with the step, and the one on Closed is untouched.
            Assert.Equal("Closed", (string)Assert.Single(Restrictions(workflow.Workflow))["Item3"]);
            // The controller refuses an id that no step can have.
            Assert.Equal(HttpStatusCode.BadRequest, Delete("api/WorkflowSteps/0").StatusCode);
        }
    }
}
