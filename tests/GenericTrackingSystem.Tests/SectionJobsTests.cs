/*
 * Exercises the section and prop format routes through the signed-in client, with programs,
 * sections and props made by each test. Props are inserted through the EF model, sections are
 * saved through the route and then found by name, and prop formats are placed on a grid of rows
 * and columns through SavePropFormat. Layout renders the grid read back from the config view model
 * as a string, so one assertion checks both the order of the rows and the props in each. The tests
 * cover saving, editing, moving and inserting rows, cloning, deleting, the refusals, and the
 * removal of person accesses once no format places a prop.
 */
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>The section and prop format routes, signed in as the administrator, on the started site.</summary>
    public class SectionJobsTests : SiteJobs
    {
        public SectionJobsTests(SiteFixture site) : base(site)
        {
        }

        /// <summary>
        /// The sections come back in display order, which the first test relies on after
        /// reordering.
        /// </summary>
        private JToken Sections(int programId) => Get($"api/Sections/GetProgramSections?ProgramId={programId}");

        /// <summary>
        /// The save's answer carries no id, so the new section is found by short name in its
        /// program; the name must be unique there for Single to succeed.
        /// </summary>
        private int CreateSection(int programId, string shortName, int displayOrder = 1)
        {
            Assert.Equal(HttpStatusCode.OK, Post("api/Sections/SaveSection", new { SectionId = 0, ShortName = shortName, Description = "Made by a test", ZENDALIXProgramId = programId, DisplayOrder = displayOrder }).StatusCode);
            return (int)Sections(programId).Single(s => (string)s["ShortName"] == shortName)["SectionId"];
        }

        /// <summary>A prop: the test's own input through the EF model (no route creates one).</summary>
        private int CreateProp(string shortName, int elementTypeId = 2)
        {
            using (var model = Site.Model())
            {
                var prop = new Prop { ShortName = shortName, Description = shortName, ElementTypeID = elementTypeId, DataTypeId = 1, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
                model.Props.Add(prop);
                model.SaveChanges();
                // The id is read after SaveChanges, once the database has assigned it.
                return prop.PropId;
            }
        }

        /// <summary>
        /// Id 0 makes a new format and an existing id edits that one; span defaults to 6 of the 12
        /// columns, and the JSON answer carries Success and, on a refusal, Message.
        /// </summary>
        private JToken SaveFormat(int sectionId, int propId, int row, int column, int span = 6, int id = 0, object personProps = null) =>
            Json(Post("api/Sections/SavePropFormat", new { SectionId = sectionId, Id = id, PropId = propId, InRow = row, InColumn = column, ColSpan = span, PersonProps = personProps }));

        private JToken Grid(int sectionId) => Get($"api/Sections/GetSectionPropConfigViewModel?sectionId={sectionId}");

        /// <summary>The section's rows, each as its props' short names by column: "A,B||C".</summary>
        private string Layout(int sectionId) =>
            string.Join("|", Grid(sectionId)["Rows"].Select(r => string.Join(",", r["PropConfigs"].Select(c => (string)c["PropShortName"]))));

        /// <summary>
        /// First is used because a prop may be placed more than once in a section; the earliest
        /// found going down the rows wins.
        /// </summary>
        private int FormatId(int sectionId, int propId) =>
            Grid(sectionId)["Rows"].SelectMany(r => r["PropConfigs"]).Where(c => (int)c["PropId"] == propId).Select(c => (int)c["Id"]).First();

        /// <summary>
        /// Posts a row action and checks only the status, as these routes' answers are not read.
        /// </summary>
        private void Rows(string action, object body) => Assert.Equal(HttpStatusCode.OK, Post($"api/Sections/{action}", body).StatusCode);

        [Fact]
        public void SectionsOfAProgramAreCreatedUpdatedListedClonedAndDeleted()
        {
            var programId = CreateProgram("Sections Prog");
            var intake = CreateSection(programId, "Intake", 1);
            var review = CreateSection(programId, "Review", 2);

            // Renaming Intake and moving it to display order 3 puts it after Review in the list.
            Assert.Equal(HttpStatusCode.OK, Post("api/Sections/SaveSection", new { SectionId = intake, ShortName = "Intake2", Description = "Renamed", ZENDALIXProgramId = programId, DisplayOrder = 3 }).StatusCode);
            Assert.Equal(new[] { "Review", "Intake2" }, Sections(programId).Select(s => (string)s["ShortName"]));
            var listed = Get("api/Sections/GetSectionAdminViewModel")["Sections"].Single(s => (int)s["Section"]["SectionId"] == intake);
            Assert.Equal("Sections Prog", (string)listed["ProgramName"]);
            // A section that places no prop yet is listed as deletable.
            Assert.True((bool)listed["CanDelete"]);

            Assert.True((bool)SaveFormat(intake, CreateProp("Cloned"), 1, 4)["Success"]);
            // Cloning copies Intake's one placed format into Review, which had none.
            Assert.Equal(HttpStatusCode.OK, Post($"api/Sections/CloneSection?fromSectionId={intake}&toSectionId={review}", null).StatusCode);
            Assert.Equal("Cloned", Layout(review));

            // A section that never placed a prop deletes with 200.
            var empty = CreateSection(programId, "Empty", 4);
            Assert.Equal(HttpStatusCode.OK, Delete($"api/Sections/DeleteSection?sectionId={empty}").StatusCode);
            Assert.DoesNotContain(Sections(programId), s => (int)s["SectionId"] == empty);
        }

        [Fact]
        public void TwoPropFormatsAreSavedEditedMovedAndDeleted()
        {
            var sectionId = CreateSection(CreateProgram("Formats Prog"), "Layout");
            int amount = CreateProp("Amount"), kind = CreateProp("Kind", 3);

            // Amount gets one person access saved with its format; Kind, of element type 3, goes
            // in row 2.
            Assert.True((bool)SaveFormat(sectionId, amount, 1, 1, personProps: new[] { new { PersonProfileId = 17, PersonPropAccessId = 2, PersonProgramPrivilegeId = 2 } })["Success"]);
            Assert.True((bool)SaveFormat(sectionId, kind, 2, 1)["Success"]);
            Assert.Equal("Amount|Kind", Layout(sectionId));

            // With a format id and no element type, the view model loads that format; Amount's
            // element type 2 shows as TextBox, and its access comes back with the privilege saved.
            var edit = Get($"api/Sections/GetEditPropFormatViewModel?sectionId={sectionId}&propFormatId={FormatId(sectionId, amount)}&elementTypeId=");
            Assert.Equal("TextBox", (string)edit["PropConfig"]["ElementTypeName"]);
            Assert.Equal(2, (int)edit["PersonProps"].Single(p => (int)p["PersonProfileId"] == 17)["PersonProgramPrivilegeId"]);
            // Without a format id, a new format is proposed in row 3, the one after the two rows
            // in use.
            Assert.Equal(3, (int)Get($"api/Sections/GetEditPropFormatViewModel?sectionId={sectionId}&propFormatId=&elementTypeId=3")["PropConfig"]["InRow"]);

            // Inserting between rows 1 and 2 pushes Kind to row 3 and leaves row 2 empty.
            Rows("InsertPropFormatRow", new { SectionId = sectionId, RowBefore = 1, RowAfter = 2 });
            Assert.Equal("Amount||Kind", Layout(sectionId));
            // Moving row 3 up swaps Kind into the empty row 2, giving Amount|Kind; moving row 1
            // down then gives Kind|Amount.
            Rows("MovePropFormatRow", new { SectionId = sectionId, Row = 3, Up = true });
            Rows("MovePropFormatRow", new { SectionId = sectionId, Row = 1, Up = false });
            Assert.Equal("Kind|Amount", Layout(sectionId));
            // Kind spans columns 1 to 6, so Amount edited to row 1, column 7 fits beside it and
            // row 2 is gone.
            Assert.True((bool)SaveFormat(sectionId, amount, 1, 7, id: FormatId(sectionId, amount))["Success"]);
            Assert.Equal("Kind,Amount", Layout(sectionId));

            // Deleting row 1 removes both formats in it, leaving no rows.
            Rows("DeletePropFormatRow", new { SectionId = sectionId, Row = 1 });
            Assert.Equal("", Layout(sectionId));
            Assert.True((bool)SaveFormat(sectionId, kind, 1, 1)["Success"]);
            Assert.Equal(HttpStatusCode.OK, Delete($"api/Sections/DeletePropFormat?propFormatId={FormatId(sectionId, kind)}").StatusCode);
            // With the last format deleted, the grid reports that the section has no properties.
            Assert.False((bool)Grid(sectionId)["HasProperties"]);
            using (var anonymous = Site.Client())
                Assert.Equal(HttpStatusCode.Unauthorized, anonymous.GetAsync($"api/Sections/GetSectionPropConfigViewModel?sectionId={sectionId}").Result.StatusCode);
        }

        [Fact]
        public void TheSectionsPropsAreListedOnceInLayoutOrder()
        {
            // Second is placed twice, in row 1 and in row 2 column 7, and First in row 2 column 1;
            // each prop is listed once, in the order of its first place.
            var sectionId = CreateSection(CreateProgram("Props Prog"), "Props");
            int first = CreateProp("First"), second = CreateProp("Second");
            SaveFormat(sectionId, second, 1, 1);
            SaveFormat(sectionId, first, 2, 1);
            SaveFormat(sectionId, second, 2, 7);

            Assert.Equal(new[] { second, first }, Get($"api/Sections/GetSectionProps?sectionId={sectionId}").Select(p => (int)p["PropId"]));
        }

        [Fact]
        public void APropFormatStartingInsideAnotherIsMovedToTheFirstFreeColumn()
        {
            var sectionId = CreateSection(CreateProgram("Fix Prog"), "Fix");
            // Wide spans columns 1 to 6, so a format starting at column 3 lies inside it.
            SaveFormat(sectionId, CreateProp("Wide"), 1, 1, 6);
            using (var model = Site.Model())
            {
                // An overlap that no save lets through: the test's own input.
                model.PropFormats.Add(new PropFormat { SectionId = sectionId, PropId = CreateProp("Inside"), InRow = 1, InColumn = 3, ColSpan = 2, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now });
                model.SaveChanges();
            }
            // The overlapping format is the second config of row 1 and carries configuration
            // issues.
            Assert.NotEmpty(Grid(sectionId)["Rows"][0]["PropConfigs"][1]["ConfigurationIssues"]);

            // The fix answers a JSON array of message strings and moves Inside to column 7, the
            // first column after Wide ends.
            var messages = Json(Post("api/Sections/FixSectionInColumnConfigurations", null));

            Assert.Contains(messages, m => ((string)m).StartsWith($"Section 'Fix' ({sectionId}), row 1: 'Inside' moved from column 3 to column 7."));
            var moved = Grid(sectionId)["Rows"][0]["PropConfigs"][1];
            Assert.Equal(7, (int)moved["InColumn"]);
            Assert.Empty(moved["ConfigurationIssues"]);
        }

        [Fact]
        public void SavesAreRefusedWithoutAPropASectionOrAFreePlace()
        {
            var programId = CreateProgram("Refusals Prog");
            var sectionId = CreateSection(programId, "Refusals");
            var propId = CreateProp("Taken");
            // Taken holds columns 1 to 6 of row 1 before the refusals.
            SaveFormat(sectionId, propId, 1, 1, 6);

            // The harmless mistake: a prop format that names no prop.
            Assert.Equal("Choose the prop to place: prop 0 does not exist.", (string)SaveFormat(sectionId, 0, 2, 1)["Message"]);
            // A section id 1000 above the new one is taken as one that does not exist, and the
            // save is refused.
            Assert.False((bool)SaveFormat(sectionId + 1000, propId, 2, 1)["Success"]);
            // Column 5 falls within Taken's columns 1 to 6 in row 1.
            Assert.Contains("another prop of row 1", (string)SaveFormat(sectionId, propId, 1, 5)["Message"]);
            // Column 10 with the default span of 6 ends at 10 + 6 - 1 = 15.
            Assert.Equal("Ends in column 15, past column 12.", (string)SaveFormat(sectionId, propId, 2, 10)["Message"]);
            // None of the refused saves changed the layout.
            Assert.Equal("Taken", Layout(sectionId));

            // An empty name and a program id that does not exist each fail the section save with
            // 500, and no section is added.
            Assert.Equal(HttpStatusCode.InternalServerError, Post("api/Sections/SaveSection", new { SectionId = 0, ShortName = "", Description = "No name", ZENDALIXProgramId = programId }).StatusCode);
            Assert.Equal(HttpStatusCode.InternalServerError, Post("api/Sections/SaveSection", new { SectionId = 0, ShortName = "Orphan", Description = "No program", ZENDALIXProgramId = programId + 1000 }).StatusCode);
            Assert.Single(Sections(programId));
        }

        [Fact]
        public void ASectionPlacingPropsIsNeitherDeletedNorClonedToAndADeletedFormatTakesOnlyItsOwnAccesses()
        {
            var programId = CreateProgram("Delete Prog");
            int placed = CreateSection(programId, "Placed", 1), other = CreateSection(programId, "Other", 2);
            var propId = CreateProp("Twice");
            var access = new[] { new { PersonProfileId = 17, PersonPropAccessId = 1, PersonProgramPrivilegeId = 1 } };
            // Twice is placed in rows 1 and 2 of Placed, its access saved with the first format
            // only.
            SaveFormat(placed, propId, 1, 1, personProps: access);
            SaveFormat(placed, propId, 2, 1);
            SaveFormat(other, CreateProp("Other"), 1, 1);

            // Delete fails while Placed still places props, and cloning into Other fails while
            // Other places its own prop; Other's layout stays as it was.
            Assert.Equal(HttpStatusCode.InternalServerError, Delete($"api/Sections/DeleteSection?sectionId={placed}").StatusCode);
            Assert.Equal(HttpStatusCode.InternalServerError, Post($"api/Sections/CloneSection?fromSectionId={placed}&toSectionId={other}", null).StatusCode);
            Assert.Equal("Other", Layout(other));

            // The prop stays placed in row 1, so its access stays; once no format places it, the access goes, the prop stays.
            Rows("DeletePropFormatRow", new { SectionId = placed, Row = 2 });
            Assert.Equal(1, Count("SELECT count(*) FROM PersonProps WHERE SectionId = @id", placed));
            Assert.Equal(HttpStatusCode.OK, Delete($"api/Sections/DeletePropFormat?propFormatId={FormatId(placed, propId)}").StatusCode);
            Assert.Equal(0, Count("SELECT count(*) FROM PersonProps WHERE SectionId = @id", placed));
            Assert.Equal(1, Count("SELECT count(*) FROM Prop WHERE PropId = @id", propId));
            // With no format left in it, the section now deletes.
            Assert.Equal(HttpStatusCode.OK, Delete($"api/Sections/DeleteSection?sectionId={placed}").StatusCode);
        }

        [Fact]
        public void RowsMoveOnlyBetweenRowsThatExistAndInsertedRowsShiftTheRest()
        {
            var sectionId = CreateSection(CreateProgram("Rows Prog"), "Rows");
            SaveFormat(sectionId, CreateProp("A"), 1, 1);
            SaveFormat(sectionId, CreateProp("B"), 2, 1);

            // The first row cannot go up nor the last row down, so the layout stays A|B.
            Rows("MovePropFormatRow", new { SectionId = sectionId, Row = 1, Up = true });
            Rows("MovePropFormatRow", new { SectionId = sectionId, Row = 2, Up = false });
            Assert.Equal("A|B", Layout(sectionId));
            // With no row before it, the new row goes first and shifts A and B down, shown by the
            // leading bar.
            Rows("InsertPropFormatRow", new { SectionId = sectionId, RowBefore = (int?)null, RowAfter = 1 });
            Assert.Equal("|A|B", Layout(sectionId));
            // Deleting the empty first row moves the rest back up.
            Rows("DeletePropFormatRow", new { SectionId = sectionId, Row = 1 });
            Assert.Equal("A|B", Layout(sectionId));
        }
    }
}
