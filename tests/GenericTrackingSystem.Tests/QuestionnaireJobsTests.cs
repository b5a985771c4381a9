/*
 * These tests drive the questionnaire routes of the running site through the base class's
 * signed-in client, after the constructor places the browser in a fresh program. Each route-made
 * questionnaire is found again by its unique title in the admin list, because the save route's
 * response is not read for an id. `Upload` builds an Excel workbook in memory and posts it as
 * multipart form data. When no route makes the rows a test needs (applications, answers, group
 * formats), the test writes them through the EF model and then reads them back through the routes.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using OfficeOpenXml;
using GenericTrackingSystem.Utilities;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>The questionnaire routes on the started site, signed in as the administrator in a program of their own.</summary>
    public class QuestionnaireJobsTests : SiteJobs
    {
        /// <summary>
        /// Set by the constructor and used only when the third test creates an application in this
        /// program.
        /// </summary>
        private readonly int _programId;
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes; suffixing every title and prop name
        /// with it keeps lookups unique across tests that share one site and database.
        /// </summary>
        private readonly string _name = Guid.NewGuid().ToString("N");

        /// <summary>
        /// The base constructor runs first, so the signed-in client exists before
        /// `ChooseNewProgram` posts with it and sets the "program" cookie.
        /// </summary>
        public QuestionnaireJobsTests(SiteFixture site) : base(site)
        {
            _programId = ChooseNewProgram();
        }

        private int CreateQuestionnaire(string title)
        {
            // A `QuestionnaireId` of 0 asks for a new questionnaire, and the new id is then read
            // back by title.
            Assert.Equal(HttpStatusCode.OK, Post("api/questionnaires/SaveQuestionnaire", new { QuestionnaireId = 0, QuestionnaireTitle = title }).StatusCode);
            // This works only while the title is unique, since `Listed` uses `SingleOrDefault`.
            return (int)Listed(title)["Questionnaire"]["QuestionnaireId"];
        }

        /// <summary>
        /// Returns null when no questionnaire has the title, which the first test relies on after
        /// deletion, and throws if two share it.
        /// </summary>
        private JToken Listed(string title) =>
            Get("api/questionnaires/GetQuestionnaireAdminViewModel")["Questionnaires"].SingleOrDefault(q => (string)q["Questionnaire"]["QuestionnaireTitle"] == title);

        /// <summary>
        /// The tests compare this array's order directly with the expected question texts.
        /// </summary>
        private JToken QuestionProps(int questionnaireId) => Get($"api/questionnaires/GetQuestionPropViewModel?questionnaireId={questionnaireId}")["QuestionProps"];

        /// <summary>
        /// Uploads a workbook of two questions on the prop "Fruit NAME" (the second shown when the first holds "Pear")
        /// and, on its second sheet, that prop with its list and a file uploader prop "Files NAME"; the file name
        /// "Survey_NAME" names the questionnaire's prop.
        /// </summary>
        private int Upload()
        {
            // The questionnaire must exist first because its id goes into the upload form beside
            // the file.
            var questionnaireId = CreateQuestionnaire("Survey " + _name);
            using (var package = new ExcelPackage())
            using (var content = new MultipartFormDataContent())
            {
                package.Workbook.Worksheets.Add("Questions").Cells["A1"].LoadFromArrays(new[]
                {
                    new object[] { "3 Question", "Group", "Order", "Required", "Code", "Prop", "Trigger question", "Trigger value", "Label" },
                    new object[] { "Do you like fruit?", 1, 1, 1, "A", "Fruit " + _name, "", "", "Q1" },
                    new object[] { "Why pears?", 1, 2, 0, "B", "Fruit " + _name, 1, "Pear", "Q2" },
                });
                package.Workbook.Worksheets.Add("Props").Cells["A1"].LoadFromArrays(new[]
                {
                    new object[] { "Element", "Prop" },
                    new object[] { "DropDown", "Fruit " + _name, "Apple", "Pear" },
                    new object[] { "File Uploader", "Files " + _name },
                });
                // `GetAsByteArray` serializes the workbook while the package is still open, and
                // the content is sent under the form field "file".
                content.Add(new ByteArrayContent(package.GetAsByteArray()), "file", $"Survey_{_name}.xlsx");
                content.Add(new StringContent(questionnaireId.ToString()), "questionnaireId");
                // This goes through `Client` directly because `Post` sends JSON bodies only;
                // `Json` asserts a 200 status before the message is read.
                Assert.Equal("ok", (string)Json(Client.PostAsync("api/questionnaires/UploadQuestions", content).Result)["Message"]);
            }
            return questionnaireId;
        }

        [Fact]
        public void AQuestionnaireGetsQuestionPropsAndAValidationProfileAndIsDeleted()
        {
            // `CreateListProp` stores "Red" as DBValue "0" and "Blue" as DBValue "1".
            var propId = CreateListProp("Colour " + _name, "Red", "Blue");
            var title = "Intake " + _name;
            var questionnaireId = CreateQuestionnaire(title);

            var question = new { QuestionPropId = 0, QuestionnaireId = questionnaireId, PropId = propId, QuestionGroupOrder = 1, DisplayOrder = 1, IsRequired = true, QuestionText = "Colour?" };
            Assert.Equal(HttpStatusCode.OK, Post("api/questionnaires/SaveQuestionProp", question).StatusCode);
            // Only one question exists at this point, so `Single` yields the trigger question's
            // id.
            var first = (int)QuestionProps(questionnaireId).Single()["QuestionId"];
            // The value "1" is the DBValue of "Blue", which matches the question "Why blue?".
            var rule = new { VisibleTriggerQuestionId = first, VisibleTriggerValue = "1" };
            Assert.Equal(HttpStatusCode.OK, Post("api/questionnaires/SaveQuestionProp", new { QuestionPropId = 0, QuestionnaireId = questionnaireId, PropId = propId, QuestionGroupOrder = 1, DisplayOrder = 2, QuestionText = "Why blue?", QuestionRule = rule }).StatusCode);

            var questions = QuestionProps(questionnaireId);
            Assert.Equal(new[] { "Colour?", "Why blue?" }, questions.Select(q => (string)q["QuestionText"]));
            Assert.Equal(first, (int)questions[1]["QuestionRule"]["VisibleTriggerQuestionId"]);
            Assert.Equal(new[] { "Red", "Blue" }, Get($"api/questionnaires/GetTrigerQuestionValues?questionId={first}")["TriggerValues"].Select(v => (string)v["Display"]));
            // Both questions use the same prop, yet the count is 2, so it counts question props
            // rather than distinct props.
            Assert.Equal(2, (int)Listed(title)["PropertyCount"]);
            // A client with an empty cookie container holds no sign-in, so the route answers 401.
            using (var anonymous = Site.Client())
                Assert.Equal(HttpStatusCode.Unauthorized, anonymous.GetAsync($"api/questionnaires/GetQuestionPropViewModel?questionnaireId={questionnaireId}").Result.StatusCode);

            // The response carries the whole admin list, so the test picks its own questionnaire
            // by id.
            var added = Json(Post("api/questionnaires/AddQuestionnairePersonProfile", new { QuestionnaireId = questionnaireId, PersonProfileId = 17 }));
            var profile = added["Questionnaires"].Single(q => (int)q["Questionnaire"]["QuestionnaireId"] == questionnaireId)["QuestionnaireValidationProfiles"].Single();
            Assert.Equal("Global", (string)profile["PersonProfileShortName"]);
            var removed = Json(Delete($"api/questionnaires/DeleteQuestionnairePersonProfile?questionnaireValidationProfileId={profile["QuestionnaireValidationProfileId"]}"));
            Assert.Empty(removed["Questionnaires"].Single(q => (int)q["Questionnaire"]["QuestionnaireId"] == questionnaireId)["QuestionnaireValidationProfiles"]);

            // This deletes the second question, the one that holds the visibility rule, and leaves
            // the first.
            Assert.False((bool)Json(Delete($"api/questionnaires/DeleteQuestionProp?questionPropId={questions[1]["QuestionPropId"]}"))["HasError"]);
            Assert.Equal(new[] { "Colour?" }, QuestionProps(questionnaireId).Select(q => (string)q["QuestionText"]));
            Assert.Equal(HttpStatusCode.OK, Delete($"api/questionnaires/DeleteQuestionnaire?questionnaireId={questionnaireId}").StatusCode);
            Assert.Null(Listed(title));
        }

        [Fact]
        public void AnUploadedWorkbookAddsItsPropListAndQuestions()
        {
            var questionnaireId = Upload();

            var questions = QuestionProps(questionnaireId);
            Assert.Equal(new[] { "Do you like fruit?", "Why pears?" }, questions.Select(q => (string)q["QuestionText"]));
            Assert.All(questions, q => Assert.Equal("Fruit " + _name, (string)q["Prop"]["ShortName"]));
            // The trigger question number 1 in the sheet resolves to the stored id of the first
            // question.
            Assert.Equal((int)questions[0]["QuestionId"], (int)questions[1]["QuestionRule"]["VisibleTriggerQuestionId"]);
            Assert.Equal("1", (string)questions[1]["QuestionRule"]["VisibleTriggerValue"]);   // the stored value of "Pear"
            Assert.Equal(new[] { "Apple", "Pear" }, Get($"api/questionnaires/GetTrigerQuestionValues?questionId={questions[0]["QuestionId"]}")["TriggerValues"].Select(v => (string)v["Display"]));
            // Raw SQL counts the rows linking the questionnaire to a prop, and the upload makes
            // exactly one.
            Assert.Equal(1, Count("SELECT count(*) FROM QuestionnaireContainerProperties WHERE QuestionnaireId = @id", questionnaireId));
            using (var model = Site.Model())
            {
                // The sheet names an element type by its short name, spaces and all.
                var files = model.Props.Single(p => p.ShortName == "Files " + _name);
                Assert.Equal((int)Constants.ElementTypeEnum.FileUploader, files.ElementTypeID);
                // The file uploader prop is stored as multi-valued, although the sheet says
                // nothing of it.
                Assert.True(files.IsMultiValue);
            }
        }

        [Fact]
        public void TheQuestionnaireDataOfAnApplicationHoldsItsAnswersAndGroupFormats()
        {
            var questionnaireId = Upload();
            var appId = CreateApplication(_programId, "App " + _name);
            int propId, firstId;
            using (var model = Site.Model())
            {
                // The upload's single container row gives the prop id that `getQuestionnaireData`
                // is keyed on.
                propId = model.QuestionnaireContainerProperties.Single(c => c.QuestionnaireId == questionnaireId).PropId;
                // Ordering by `QuestionOrder` picks "Do you like fruit?", whose group also
                // receives the format row.
                var first = model.QuestionProps.Where(qp => qp.Question.QuestionGroup.QuestionnaireId == questionnaireId).OrderBy(qp => qp.Question.QuestionOrder).Select(qp => new { qp.PropId, qp.QuestionId, qp.Question.QuestionGroupId }).First();
                firstId = first.QuestionId;
                // "1" is the stored value of "Pear" in the uploaded list, answered only for the
                // first question.
                model.PropValues.Add(new PropValue { ZENDALIXApplicationId = appId, PropId = first.PropId, QuestionId = first.QuestionId, DBValue = "1", CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now });
                model.QuestionGroupFormat.Add(new QuestionGroupFormat { ZENDALIXApplicationId = appId, QuestionnaireId = questionnaireId, QuestionGroupId = first.QuestionGroupId, IsQuestionGroupVisible = true, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now });
                model.SaveChanges();
            }

            // `tabDetailId` is left empty and `sectionId` is 0 in the query.
            var data = Get($"api/questionnaires/getQuestionnaireData?propId={propId}&appId={appId}&tabDetailId=&sectionId=0")["Data"];

            Assert.Equal(questionnaireId, (int)data["QuestionnaireId"]);
            // The expected 3 matches the number leading the workbook's first header cell, "3
            // Question".
            Assert.Equal(3, (int)data["InitialQuestionNumber"]);
            var group = data["Groups"].Single();
            Assert.True((bool)group["IsQuestionGroupVisible"]);
            var controls = group["Questions"].Select(q => q["ControlProp"]).ToList();
            // Only the first question has a stored answer, so the second control's value comes
            // back null.
            Assert.Equal(new[] { "1", null }, controls.Select(c => (string)c["Value"]));
            Assert.Equal(new[] { "Apple", "Pear" }, controls[0]["PropListValues"].Select(v => (string)v["DisplayValue"]));
            // The rule at index 1 belongs to the second question and points back at the first.
            Assert.Equal(firstId, (int)data["QuestionnaireValidation"]["QuestionRules"][1]["VisibleTriggerQuestionId"]);
        }
    }
}
