/*
 * Exercises api/Templates on the started site as the administrator, making programs, props and
 * applications with the SiteJobs helpers and writing prop values and Word files directly. Most
 * routes answer a whole admin model, so Named, EmailTemplate and BatchEmail pick one entry out of
 * the answered lists by short name or id. The document tests write a .docx whose paragraphs carry
 * {Field} markers under webroot/App_Data/Templates, have the site fill it for an application, and
 * read the made document's text back with the Open XML SDK. Refusals are checked as a 500 answer
 * followed by SQLite row counts showing nothing was saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>
    /// The routes of api/Templates, signed in as the administrator, on the started site: templates with their fields,
    /// e-mail templates with their props, batch e-mails with their conditions, documents made from a Word template;
    /// then the rules the template and batch e-mail services hold.
    /// </summary>
    public class TemplateJobsTests : SiteJobs
    {
        public TemplateJobsTests(SiteFixture site) : base(site)
        {
        }

        /// <summary>Values of props for an application: the test's own input through the EF model.</summary>
        private void SetValue(int applicationId, int propId, string value)
        {
            using (var model = Site.Model())
            {
                // The existing value for the pair is changed, or a new one is added; DbSet.Add
                // returns the added entity, so both paths leave propValue ready to set.
                var propValue = model.PropValues.SingleOrDefault(v => v.ZENDALIXApplicationId == applicationId && v.PropId == propId)
                    ?? model.PropValues.Add(new PropValue { ZENDALIXApplicationId = applicationId, PropId = propId, CreatedDateTime = DateTime.Now });
                // CreatedDateTime is set only on new rows, while the value and LastUpdatedDateTime
                // are set on both.
                propValue.DBValue = value;
                propValue.LastUpdatedDateTime = DateTime.Now;
                model.SaveChanges();
            }
        }

        /// <summary>
        /// Answers null when no entry has the name, which the tests use to check that something was
        /// removed; two entries with the name make SingleOrDefault throw.
        /// </summary>
        private static JToken Named(JToken list, string shortName) => list.SingleOrDefault(t => (string)t["ShortName"] == shortName);

        /// <summary>
        /// The default file path is not written by any test here; only the document tests pass a
        /// path from WriteTemplate.
        /// </summary>
        private int SaveTemplate(string shortName, string filePath = "~/App_Data/Templates/none.docx") =>
            (int)Named(Json(Post("api/Templates/SaveTemplate", new { ShortName = shortName, Description = "Made by a test", TemplateFilePath = filePath, TemplateTypeId = 1, IsActive = true }))["Templates"], shortName)["TemplateId"];

        /// <summary>
        /// The save answers the whole model, and the new id is read from the entry with the given
        /// short name.
        /// </summary>
        private int SaveEmailTemplate(string shortName) =>
            (int)Named(Json(Post("api/Templates/SaveEmailTemplate", new { ShortName = shortName, MailTo = "ops@example.org", MailSubject = "Subject", MailBody = "Body" }))["EmailTemplates"], shortName)["EmailTemplateId"];

        /// <summary>
        /// Single throws when the id is missing, so callers use it only for email templates that
        /// must be present.
        /// </summary>
        private JToken EmailTemplate(JToken model, int id) => model["EmailTemplates"].Single(t => (int)t["EmailTemplateId"] == id);

        /// <summary>
        /// Picks the batch email by its template's id, so each test keeps one batch email per email
        /// template.
        /// </summary>
        private JToken BatchEmail(JToken model, int emailTemplateId) => model["BatchEmails"].SingleOrDefault(b => (int)b["EmailTemplateId"] == emailTemplateId);

        /// <summary>Writes a Word template of one paragraph per text under the site's template folder; answers its path under the site.</summary>
        private string WriteTemplate(string fileName, params string[] texts)
        {
            // The folder the "~/App_Data/Templates/" paths map to under webroot, which is also how
            // FileOf resolves made documents.
            var folder = Path.Combine(Site.RunDirectory, "webroot", "App_Data", "Templates");
            Directory.CreateDirectory(folder);
            // Each text becomes one paragraph holding one run; the body's InnerText later joins
            // paragraphs with no separator.
            using (var word = WordprocessingDocument.Create(Path.Combine(folder, fileName), DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                word.AddMainDocumentPart().Document = new Document(new Body(texts.Select(t => new Paragraph(new Run(new Text(t))))));
            // The path is answered in "~/" form, as the template record stores it; Substring(2)
            // strips that prefix when the file is located.
            return "~/App_Data/Templates/" + fileName;
        }

        private JToken CreateDocument(int templateId, int applicationId) =>
            Json(Post("api/Templates/CreateDocumentTemplate", new { TemplateId = templateId, ApplicationId = applicationId }));

        [Fact]
        public void ATemplateWithTwoFieldsIsSavedUpdatedListedAndDeleted()
        {
            var programId = CreateProgram("Prog Tpl");
            var props = CreateProps(programId, "Tpl Name", "Tpl City");
            var templateId = SaveTemplate("Tpl A");
            // The fields are saved out of display order: City with 2 first, then Name with 1.
            Json(Post("api/Templates/SaveTemplateField", new { TemplateId = templateId, FieldName = "{City}", DisplayOrder = 2, PropId = props[1] }));
            Json(Post("api/Templates/SaveTemplateField", new { TemplateId = templateId, FieldName = "{Name}", DisplayOrder = 1, PropId = props[0] }));

            // The update answers the model with the renamed template in it.
            var model = Json(Put("api/Templates/UpdateTemplate", new { TemplateId = templateId, ShortName = "Tpl A2", Description = "Renamed", TemplateFilePath = "~/App_Data/Templates/a.docx", TemplateTypeId = 1, IsActive = true }));
            Assert.Equal("Renamed", (string)Named(model["Templates"], "Tpl A2")["Description"]);
            var admin = Get($"api/Templates/GetTemplateFieldAdminViewModel/{templateId}?programId={programId}");
            // The program's props come back with City before Name, the reverse of the order they
            // were made in.
            Assert.Equal(new[] { "Tpl City", "Tpl Name" }, admin["props"].Select(p => (string)p["ShortName"]));
            var fields = admin["fields"];
            // The fields come back by display order, Name before City, although City was saved
            // first.
            Assert.Equal(new[] { "Tpl Name", "Tpl City" }, fields.Select(f => (string)f["Prop"]["ShortName"]));
            // fields[1] is the City field; it is renamed {Town} and keeps its prop.
            Json(Put("api/Templates/UpdateTemplateField", new { TemplateFieldId = (int)fields[1]["TemplateFieldId"], TemplateId = templateId, FieldName = "{Town}", DisplayOrder = 2, PropId = props[1] }));
            // fields[0], the Name field, is removed, leaving only {Town}.
            Json(Delete($"api/Templates/DeleteTemplateField/{(int)fields[0]["TemplateFieldId"]}"));
            Assert.Equal("{Town}", (string)Get($"api/Templates/GetTemplateFieldAdminViewModel/{templateId}?programId={programId}")["fields"].Single()["FieldName"]);

            // Soft delete: the template is listed inactive, and no longer among the active ones.
            Assert.False((bool)Named(Json(Delete($"api/Templates/DeleteTemplate/{templateId}"))["Templates"], "Tpl A2")["IsActive"]);
            // CreateTemplateProgram answers a list of templates at its root, searched here for the
            // deleted one.
            Assert.Null(Named(Json(Post("api/Templates/CreateTemplateProgram", new { TemplateId = templateId, ZENDALIXProgramId = programId })), "Tpl A2"));
        }

        [Fact]
        public void AnEmailTemplateIsSavedWithItsPropsAndDeleted()
        {
            var programId = CreateProgram("Prog Mail");
            var props = CreateProps(programId, "Mail Name", "Mail Status");
            // The program link is saved in the same call as the template.
            var id = (int)Named(Json(Post("api/Templates/SaveEmailTemplate", new
            {
                ShortName = "Mail A", MailTo = "a@example.org", MailSubject = "Hello", MailBody = "Hello {{name}}",
                EmailTemplatePrograms = new[] { new { ZENDALIXProgramId = programId } }
            }))["EmailTemplates"], "Mail A")["EmailTemplateId"];

            // One PUT saves both props, each with the key it replaces in the mail body.
            var template = EmailTemplate(Json(Put("api/Templates/SaveEmailTemplateProps", new
            {
                EmailTemplateId = id,
                EmailTemplateProps = new[] { new { PropId = props[0], KeyToBeReplaced = "name" }, new { PropId = props[1], KeyToBeReplaced = "status" } }
            })), id);
            // Sorted by name, so the assertion does not depend on the order the props are answered
            // in.
            Assert.Equal(new[] { "Mail Name", "Mail Status" }, template["EmailTemplateProps"].Select(p => (string)p["Prop"]["ShortName"]).OrderBy(n => n));
            Assert.Equal("Prog Mail", (string)template["EmailTemplatePrograms"].Single()["Program"]["ShortName"]);

            // The link is sent with its own id and IsToBeDeleted, which removes it within the same
            // update.
            template = EmailTemplate(Json(Put("api/Templates/UpdateEmailTemplate", new
            {
                EmailTemplateId = id, ShortName = "Mail A", MailTo = "b@example.org", MailSubject = "Hi", MailBody = "Hi",
                EmailTemplatePrograms = new[] { new { EmailTemplateProgramId = (int)template["EmailTemplatePrograms"][0]["EmailTemplateProgramId"], ZENDALIXProgramId = programId, IsToBeDeleted = true } }
            })), id);
            Assert.Equal("b@example.org", (string)template["MailTo"]);
            Assert.Empty(template["EmailTemplatePrograms"]);
            // The update leaves the template's props as they were.
            Assert.Equal(2, template["EmailTemplateProps"].Count());

            Assert.Null(Named(Json(Delete($"api/Templates/DeleteEmailTemplate/{id}"))["EmailTemplates"], "Mail A"));
            // Deleting the template also removes its prop rows from the database.
            Assert.Equal(0, Count("SELECT count(*) FROM EmailTemplateProps WHERE EmailTemplateId = @id", id));
        }

        [Fact]
        public void ABatchEmailIsSavedWithAConditionAndDeleted()
        {
            var programId = CreateProgram("Prog Batch");
            var propId = CreateProps(programId, "Batch Status")[0];
            var templateId = SaveEmailTemplate("Batch Mail A");
            // BatchEmailId 0 makes a new batch email, saved together with its program link.
            var batch = BatchEmail(Json(Post("api/Templates/SaveBatchEmail", new
            {
                BatchEmailId = 0, EmailTemplateId = templateId, Active = true,
                BatchEmailPrograms = new[] { new { ZENDALIXProgramId = programId, Active = true } }
            })), templateId);

            // The condition holds a prop, the value to match and a wait of 48 hours, all read back
            // below.
            var model = Json(Post("api/Templates/SaveBatchEmailCondition", new { BatchEmailConditionId = 0, BatchEmailId = (int)batch["BatchEmailId"], PropId = propId, Value = "Approved", HoursToWait = 48 }));
            batch = BatchEmail(model, templateId);
            Assert.Equal("Batch Mail A", (string)batch["EmailTemplate"]["ShortName"]);
            Assert.Equal("Prog Batch", (string)batch["BatchEmailPrograms"].Single()["ZENDALIXProgram"]["ShortName"]);
            var condition = batch["BatchEmailConditions"].Single();
            // Comparing object arrays checks the three fields of the condition in one assertion.
            Assert.Equal(new object[] { "Batch Status", "Approved", 48 }, new object[] { (string)condition["Prop"]["ShortName"], (string)condition["Value"], (int)condition["HoursToWait"] });
            // The answer of the condition save also carries the email templates.
            Assert.Contains(model["EmailTemplates"], t => (int)t["EmailTemplateId"] == templateId);

            // Sending the existing ids updates the batch email and its program link in place, here
            // making both inactive.
            batch = BatchEmail(Json(Post("api/Templates/SaveBatchEmail", new
            {
                BatchEmailId = (int)batch["BatchEmailId"], EmailTemplateId = templateId, Active = false,
                BatchEmailPrograms = new[] { new { BatchEmailProgramId = (int)batch["BatchEmailPrograms"][0]["BatchEmailProgramId"], ZENDALIXProgramId = programId, Active = false } }
            })), templateId);
            Assert.False((bool)batch["Active"]);
            Assert.False((bool)batch["BatchEmailPrograms"].Single()["Active"]);

            // Deleting the condition leaves the batch email present with no conditions.
            Assert.Empty(BatchEmail(Json(Delete($"api/Templates/DeleteBatchEmailCondition/{(int)condition["BatchEmailConditionId"]}")), templateId)["BatchEmailConditions"]);
            // Deleting the batch email removes it from the answered model.
            Assert.Null(BatchEmail(Json(Delete($"api/Templates/DeleteBatchEmail/{(int)batch["BatchEmailId"]}")), templateId));
        }

        [Fact]
        public void ADocumentIsMadeFromAWordTemplateForAnApplicationRedoneAndDeleted()
        {
            // Two paragraphs holding three markers, one of them for a field with no prop.
            var templatePath = WriteTemplate("letter.docx", "Dear {Name}, your status is {Status}.", "Note: {Note}");
            var programId = CreateProgram("Prog Doc");
            var props = CreateProps(programId, "Doc Name", "Doc Status");
            var applicationId = CreateApplication(programId, "App Doc");
            // Values for the Name and Status props; {Note} gets no prop value.
            SetValue(applicationId, props[0], "Ada");
            SetValue(applicationId, props[1], "Approved");
            var templateId = SaveTemplate("Tpl Letter", templatePath);
            Json(Post("api/Templates/SaveTemplateField", new { TemplateId = templateId, FieldName = "{Name}", DisplayOrder = 1, PropId = props[0] }));
            Json(Post("api/Templates/SaveTemplateField", new { TemplateId = templateId, FieldName = "{Status}", DisplayOrder = 2, PropId = props[1] }));
            // {Note} has no prop: it is a user input field with the default "none", filled from
            // DataFields when a document is made.
            Json(Post("api/Templates/SaveTemplateField", new { TemplateId = templateId, FieldName = "{Note}", DisplayOrder = 3, IsUserInput = true, DefaultValue = "none" }));
            // Links the template to the program; a document needs that link active, as a later
            // test shows.
            Json(Post("api/Templates/CreateTemplateProgram", new { TemplateId = templateId, ZENDALIXProgramId = programId }));
            // DocumentPath has the "~/" form; dropping its first two characters and joining under
            // webroot gives the file on disk.
            string FileOf(JToken document) => Path.Combine(Site.RunDirectory, "webroot", ((string)document["DocumentPath"]).Substring(2));
            string Text(JToken document)
            {
                using (var word = WordprocessingDocument.Open(FileOf(document), false))
                    return word.MainDocumentPart.Document.Body.InnerText;
            }

            var created = Json(Post("api/Templates/CreateDocumentTemplate", new { TemplateId = templateId, ApplicationId = applicationId, ProgramId = programId, DataFields = new JObject { ["{Note}"] = "Welcome" } }));
            // The paragraphs are joined with no separator, hence "Approved.Note:" in the expected
            // text.
            Assert.Equal("Dear Ada, your status is Approved.Note: Welcome", Text(created));
            var id = (int)created["TemplateDocumentId"];
            // Three field values are recorded, sorted here by their fields' display order.
            Assert.Equal(new[] { "Ada", "Approved", "Welcome" }, Get($"api/Templates/GetTemplateDocument/{id}")["TemplateFieldValues"]
                .OrderBy(v => (int)v["TemplateField"]["DisplayOrder"]).Select(v => (string)v["FieldValue"]));

            // Redone from the values as they are now; without an entry the user input field takes its default.
            SetValue(applicationId, props[1], "Rejected");
            var updated = Json(Put($"api/Templates/UpdateDocumentTemplate/{id}", new { DataFields = new JObject() }));
            Assert.Equal("Dear Ada, your status is Rejected.Note: none", Text(updated));
            // The document is redone at the same path rather than as a new file.
            Assert.Equal((string)created["DocumentPath"], (string)updated["DocumentPath"]);
            // Redoing replaces the recorded values instead of adding more, so there are still 3.
            Assert.Equal(3, Count("SELECT count(*) FROM TemplateFieldValues WHERE TemplateDocumentId = @id", id));

            Assert.True((bool)Json(Delete($"api/Templates/DeleteDocumentTemplate/{id}")));
            // Deleting the document removes its made file and its recorded values.
            Assert.False(File.Exists(FileOf(created)));
            Assert.Equal(0, Count("SELECT count(*) FROM TemplateFieldValues WHERE TemplateDocumentId = @id", id));
            // The Word template it was made from is left in place.
            Assert.True(File.Exists(Path.Combine(Site.RunDirectory, "webroot", templatePath.Substring(2))));
        }

        [Fact]
        public void NamingAPropThatDoesNotExistIsRefusedAndNothingIsSaved()
        {
            var programId = CreateProgram("Prog No Prop");
            var propId = CreateProps(programId, "No Prop Real")[0];
            var templateId = SaveTemplate("Tpl No Prop");
            // The field with a real prop is saved, and its id is read back for the update refused
            // below.
            Json(Post("api/Templates/SaveTemplateField", new { TemplateId = templateId, FieldName = "{Real}", PropId = propId }));
            var fieldId = (int)Get($"api/Templates/GetTemplateFieldAdminViewModel/{templateId}?programId={programId}")["fields"].Single()["TemplateFieldId"];
            var emailTemplateId = SaveEmailTemplate("Mail No Prop");
            var batchEmailId = (int)BatchEmail(Json(Post("api/Templates/SaveBatchEmail", new { BatchEmailId = 0, EmailTemplateId = emailTemplateId, Active = true })), emailTemplateId)["BatchEmailId"];
            // An id 1000 past the prop just made is used as one with no prop.
            var missing = propId + 1000;

            // Each of the four saves naming the missing prop must answer 500; Json asserts that
            // status.
            Json(Post("api/Templates/SaveTemplateField", new { TemplateId = templateId, FieldName = "{Missing}", PropId = missing }), HttpStatusCode.InternalServerError);
            Json(Put("api/Templates/UpdateTemplateField", new { TemplateFieldId = fieldId, TemplateId = templateId, FieldName = "{Changed}", PropId = missing }), HttpStatusCode.InternalServerError);
            Json(Put("api/Templates/SaveEmailTemplateProps", new { EmailTemplateId = emailTemplateId, EmailTemplateProps = new[] { new { PropId = missing, KeyToBeReplaced = "missing" } } }), HttpStatusCode.InternalServerError);
            Json(Post("api/Templates/SaveBatchEmailCondition", new { BatchEmailConditionId = 0, BatchEmailId = batchEmailId, PropId = missing, Value = "x" }), HttpStatusCode.InternalServerError);

            // The refused update left the field's name as it was.
            Assert.Equal("{Real}", (string)Get($"api/Templates/GetTemplateFieldAdminViewModel/{templateId}?programId={programId}")["fields"].Single()["FieldName"]);
            Assert.Equal(0, Count("SELECT count(*) FROM EmailTemplateProps WHERE EmailTemplateId = @id", emailTemplateId));
            Assert.Equal(0, Count("SELECT count(*) FROM BatchEmailConditions WHERE BatchEmailId = @id", batchEmailId));
        }

        [Fact]
        public void TwoPropsOfAnEmailTemplateMayNotShareAKey()
        {
            var props = CreateProps(CreateProgram("Prog Keys"), "Key One", "Key Two");
            var id = SaveEmailTemplate("Mail Keys");
            // The first prop takes the key "name".
            var saved = EmailTemplate(Json(Put("api/Templates/SaveEmailTemplateProps", new { EmailTemplateId = id, EmailTemplateProps = new[] { new { PropId = props[0], KeyToBeReplaced = "name" } } })), id)["EmailTemplateProps"].Single();

            // A new prop with the key of a kept one is refused ...
            Json(Put("api/Templates/SaveEmailTemplateProps", new { EmailTemplateId = id, EmailTemplateProps = new[] { new { PropId = props[1], KeyToBeReplaced = "name" } } }), HttpStatusCode.InternalServerError);
            // ... and takes it when the same save removes the one that had it.
            var template = EmailTemplate(Json(Put("api/Templates/SaveEmailTemplateProps", new
            {
                EmailTemplateId = id,
                EmailTemplateProps = new object[] { new { EmailTemplatePropId = (int)saved["EmailTemplatePropId"], IsToBeDeleted = true }, new { PropId = props[1], KeyToBeReplaced = "name" } }
            })), id);
            // Only the second prop remains, now holding "name".
            Assert.Equal(props[1], (int)template["EmailTemplateProps"].Single()["PropId"]);
        }

        [Fact]
        public void ADocumentNeedsTheTemplateActiveInTheApplicationsProgramAndItsDocumentsShareOneTemplateApplication()
        {
            var programId = CreateProgram("Prog Link");
            var applicationId = CreateApplication(programId, "App Link");
            var templateId = SaveTemplate("Tpl Link", WriteTemplate("link.docx", "Plain"));

            // Without any link between the template and the program, the document is refused.
            Json(Post("api/Templates/CreateDocumentTemplate", new { TemplateId = templateId, ApplicationId = applicationId }), HttpStatusCode.InternalServerError);
            // A link saved as inactive is not enough either.
            Json(Post("api/Templates/CreateTemplateProgram", new { TemplateId = templateId, ZENDALIXProgramId = programId, IsActive = false }));
            Json(Post("api/Templates/CreateDocumentTemplate", new { TemplateId = templateId, ApplicationId = applicationId }), HttpStatusCode.InternalServerError);
            // Neither refused attempt left a document row.
            Assert.Equal(0, Count("SELECT count(*) FROM TemplateDocuments WHERE TemplateId = @id", templateId));

            Json(Post("api/Templates/CreateTemplateProgram", new { TemplateId = templateId, ZENDALIXProgramId = programId }));
            // Two documents for the same template and application are made one after the other.
            var first = CreateDocument(templateId, applicationId);
            var second = CreateDocument(templateId, applicationId);
            // Each gets its own file, while both hang on one template application row for the
            // pair.
            Assert.NotEqual((string)first["DocumentPath"], (string)second["DocumentPath"]);
            Assert.Equal((int)first["TemplateApplicationId"], (int)second["TemplateApplicationId"]);
            Assert.Equal(applicationId, (int)first["TemplateApplication"]["ZENDALIXApplicationId"]);
        }

        [Fact]
        public void DeletingAFieldRemovesTheValuesRecordedForItAndDeletingAnEmailTemplateTheBatchEmailsThatSendIt()
        {
            var programId = CreateProgram("Prog Deletes");
            var propId = CreateProps(programId, "Deletes Status")[0];
            var templateId = SaveTemplate("Tpl Deletes", WriteTemplate("deletes.docx", "{Gone}"));
            // A field with no prop and the default "x", so the document records a value for it.
            Json(Post("api/Templates/SaveTemplateField", new { TemplateId = templateId, FieldName = "{Gone}", DefaultValue = "x" }));
            Json(Post("api/Templates/CreateTemplateProgram", new { TemplateId = templateId, ZENDALIXProgramId = programId }));
            // The document is made for a new application of the linked program, recording the
            // field's value.
            var documentId = (int)CreateDocument(templateId, CreateApplication(programId, "App Deletes"))["TemplateDocumentId"];
            var fieldId = (int)Get($"api/Templates/GetTemplateFieldAdminViewModel/{templateId}?programId={programId}")["fields"].Single()["TemplateFieldId"];

            Json(Delete($"api/Templates/DeleteTemplateField/{fieldId}"));
            // Deleting the field takes the value recorded for it out of the document.
            Assert.Empty(Get($"api/Templates/GetTemplateDocument/{documentId}")["TemplateFieldValues"]);

            var deleted = SaveEmailTemplate("Mail Deleted");
            var kept = SaveEmailTemplate("Mail Kept");
            // Two email templates, each with a batch email carrying a program link and a
            // condition.
            foreach (var emailTemplateId in new[] { deleted, kept })
            {
                var batch = BatchEmail(Json(Post("api/Templates/SaveBatchEmail", new { BatchEmailId = 0, EmailTemplateId = emailTemplateId, Active = true, BatchEmailPrograms = new[] { new { ZENDALIXProgramId = programId, Active = true } } })), emailTemplateId);
                Json(Post("api/Templates/SaveBatchEmailCondition", new { BatchEmailConditionId = 0, BatchEmailId = (int)batch["BatchEmailId"], PropId = propId, Value = "Done" }));
            }
            // Only the first email template is deleted.
            var model = Json(Delete($"api/Templates/DeleteEmailTemplate/{deleted}"));

            Assert.Null(Named(model["EmailTemplates"], "Mail Deleted"));
            // Its batch emails are gone from the database.
            Assert.Equal(0, Count("SELECT count(*) FROM BatchEmails WHERE EmailTemplateId = @id", deleted));
            // The other template's batch email keeps its condition and its program link.
            Assert.Equal(1, Count("SELECT count(*) FROM BatchEmailConditions c JOIN BatchEmails b ON b.BatchEmailId = c.BatchEmailId WHERE b.EmailTemplateId = @id", kept));
            Assert.Equal(1, Count("SELECT count(*) FROM BatchEmailPrograms p JOIN BatchEmails b ON b.BatchEmailId = p.BatchEmailId WHERE b.EmailTemplateId = @id", kept));
        }
    }
}
