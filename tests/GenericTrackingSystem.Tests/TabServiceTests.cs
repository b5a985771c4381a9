/*
 * Calls TabService directly against a database that FreshDatabase makes fresh for each test, with
 * two tabs and one prop arranged in the constructor. Each call gets its own service over a new
 * TrackingSystem context through NewService, and results are read back through yet another
 * context, so no context's cached entities hide what was saved. The tests cover the refusals of
 * SaveUpdateTabProp, row insert, move and delete confined to one tab, and what DeleteTab and
 * DeleteTabDetail remove, keep and record in the audit log.
 */
using System;
using System.Linq;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>
    /// The rules of TabService: what a tab prop save refuses, how rows move, and what the deletes of tabs and tab details
    /// refuse, remove and keep. Each test has a fresh database.
    /// </summary>
    [Collection("Database")]
    public class TabServiceTests : FreshDatabase
    {
        /// <summary>
        /// Tab props are placed on this tab; _other gives a second tab whose rows must stay as they
        /// were.
        /// </summary>
        private readonly Tab _tab = new Tab { TabMainTitle = "Tab" };
        private readonly Tab _other = new Tab { TabMainTitle = "Other" };
        private readonly Prop _prop = new Prop { ShortName = "Field", Description = "Field", ElementTypeID = 2, DataTypeId = 1, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };

        public TabServiceTests()
        {
            // The schema must exist before Arrange writes the tabs and prop; ids such as
            // _tab.TabId are read only after Arrange.
            TrackingSystemDatabase.EnsureCreated();
            Arrange(_tab, _other, _prop);
        }

        /// <summary>A service over a new context, so it reads what was saved before; its unit of work is disposed with the test.</summary>
        private TabService NewService()
        {
            var unitOfWork = new SqlRepoUnitOfWork(new TrackingSystem());
            Disposables.Add(unitOfWork);
            // The PropService is built over the same unit of work, so both services work through
            // one context.
            return new TabService(unitOfWork, Mapper.Value, new PropService(unitOfWork));
        }

        /// <summary>
        /// Column 1 with a span of 6 is the default; most tests vary only the row.
        /// </summary>
        private TabProp NewTabProp(Tab tab, int row, int column = 1, int span = 6) =>
            new TabProp { TabId = tab.TabId, PropId = _prop.PropId, InRow = row, InColumn = column, ColumnSpan = span };

        /// <summary>The rows of the tab's tab props, by id.</summary>
        private static int[] RowsOf(Tab tab)
        {
            using (var context = new TrackingSystem())
                return context.TabProps.Where(t => t.TabId == tab.TabId).OrderBy(t => t.TabPropId).Select(t => t.InRow).ToArray();
        }

        [Fact]
        public void ATabPropSaveRefusesAMissingTabPropOrPlaceAndAnUpdateMovesIt()
        {
            var placed = NewTabProp(_tab, 1);
            var elsewhere = NewTabProp(_other, 1);
            Arrange(placed, elsewhere);
            SavePropConfigDTO Config(int id, int tabId, int propId, int row, int column) =>
                new SavePropConfigDTO { Id = id, TabId = tabId, PropId = propId, InRow = row, InColumn = column, ColSpan = 6, ShortName = "Title" };

            // Tab 999 is not arranged, and the message begins by naming that tab id.
            Assert.StartsWith("Tab 999", NewService().SaveUpdateTabProp(Config(0, 999, _prop.PropId, 2, 1), 1).Message);
            // Prop 999 is not arranged either.
            Assert.StartsWith("Choose the prop", NewService().SaveUpdateTabProp(Config(0, _tab.TabId, 999, 2, 1), 1).Message);
            // The id of a tab prop that sits on another tab is refused for this tab.
            Assert.False(NewService().SaveUpdateTabProp(Config(elsewhere.TabPropId, _tab.TabId, _prop.PropId, 2, 1), 1).Success);
            // Row 0 is refused.
            Assert.False(NewService().SaveUpdateTabProp(Config(0, _tab.TabId, _prop.PropId, 0, 1), 1).Success);
            // Column 4 falls inside the columns 1 to 6 that placed already covers with its span of
            // 6, so the place is refused as taken.
            Assert.Contains("another prop", NewService().SaveUpdateTabProp(Config(0, _tab.TabId, _prop.PropId, 1, 4), 1).Message);
            // None of the refused saves added a tab prop to the tab.
            Assert.Equal(new[] { 1 }, RowsOf(_tab));

            // Moving placed itself to column 4 is accepted, so its own span is not held against
            // it, and the ShortName is stored as its Title.
            Assert.True(NewService().SaveUpdateTabProp(Config(placed.TabPropId, _tab.TabId, _prop.PropId, 1, 4), 1).Success);
            using (var context = new TrackingSystem())
            {
                var saved = context.TabProps.Single(t => t.TabPropId == placed.TabPropId);
                Assert.Equal((4, "Title"), (saved.InColumn, saved.Title));
            }
        }

        [Fact]
        public void RowsOpenMoveAndCloseWithinTheirTabOnly()
        {
            // Each tab starts with tab props on rows 1 and 2.
            Arrange(NewTabProp(_tab, 1), NewTabProp(_tab, 2), NewTabProp(_other, 1), NewTabProp(_other, 2));

            // Inserting after row 2 pushes the tab prop on row 2 down to 3: [1, 2] becomes [1, 3],
            // while _other keeps [1, 2].
            NewService().InsertTabRow(new InsertTabRowDTO { TabId = _tab.TabId, RowAfter = 2 }, null);
            Assert.Equal(new[] { 1, 3 }, RowsOf(_tab));
            NewService().MoveTabRow(new MoveTabRowDTO { TabId = _tab.TabId, Row = 3, Up = false }, null);   // the last row does not move down
            Assert.Equal(new[] { 1, 3 }, RowsOf(_tab));
            // Row 1 moves down into the empty row 2: [1, 3] becomes [2, 3].
            NewService().MoveTabRow(new MoveTabRowDTO { TabId = _tab.TabId, Row = 1, Up = false }, null);
            Assert.Equal(new[] { 2, 3 }, RowsOf(_tab));
            // Deleting row 2 removes its tab prop and pulls row 3 up into its place: [2, 3]
            // becomes [2].
            NewService().DeleteTabRow(new DeleteTabRowDTO { TabId = _tab.TabId, Row = 2 }, null);
            Assert.Equal(new[] { 2 }, RowsOf(_tab));
            // None of the row operations on _tab touched _other.
            Assert.Equal(new[] { 1, 2 }, RowsOf(_other));
        }

        [Fact]
        public void DeletesRefuseATabWithPropsAndRemoveATabDetailWithItsValuesAndFormats()
        {
            // The application needs a program, made here from a new system with the FreshDatabase
            // helpers.
            var application = new ZENDALIXApplication { ZENDALIXProgram = NewProgram(NewSystem(), "P"), ShortName = "App", Description = "App", CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
            // _tab gets a tab prop, while _other gets only a container property.
            Arrange(application, NewTabProp(_tab, 1), new TabContainerProperty { TabId = _other.TabId, PropId = _prop.PropId });
            var north = new TabDetail { Title = "North", PropId = _prop.PropId, ZENDALIXApplicationId = application.ZENDALIXApplicationId };
            var south = new TabDetail { Title = "South", PropId = _prop.PropId, ZENDALIXApplicationId = application.ZENDALIXApplicationId };
            Arrange(north, south);
            // Each detail gets a prop value whose DBValue is its title, so the remaining values
            // show which detail they belonged to.
            PropValue Value(TabDetail tabDetail) => new PropValue { ZENDALIXApplicationId = application.ZENDALIXApplicationId, PropId = _prop.PropId, TabDetailId = tabDetail.TabDetailId, DBValue = tabDetail.Title, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
            var questionnaire = new Questionnaire { CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
            var group = new QuestionGroup { Questionnaiare = questionnaire, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
            // Only north has a question group format.
            Arrange(Value(north), Value(south), new QuestionGroupFormat { ZENDALIXApplicationId = application.ZENDALIXApplicationId, Questionnaire = questionnaire, QuestionGroup = group, TabDetailId = north.TabDetailId, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now });

            // _tab is refused because it holds a tab prop; _other is deleted together with its
            // container property.
            Assert.False(NewService().DeleteTab(_tab.TabId, null));
            Assert.True(NewService().DeleteTab(_other.TabId, null));
            // The detail is refused when the given application is not the one it belongs to.
            Assert.False(NewService().DeleteTabDetail(new TabDetailDTO { TabDetailId = north.TabDetailId, ZENDALIXApplicationId = 999 }, 1));
            Assert.True(NewService().DeleteTabDetail(new TabDetailDTO { TabDetailId = north.TabDetailId, ZENDALIXApplicationId = application.ZENDALIXApplicationId }, 1));

            using (var context = new TrackingSystem())
            {
                Assert.Equal(new[] { "Tab" }, context.Tabs.Select(t => t.TabMainTitle).ToArray());
                Assert.Empty(context.TabContainerProperties);
                // The prop survives the deletes that used it.
                Assert.Equal(1, context.Props.Count());
                Assert.Equal(new[] { "South" }, context.TabDetails.Select(t => t.Title).ToArray());
                Assert.Equal(new[] { "South" }, context.PropValues.Select(v => v.DBValue).ToArray());
                Assert.Empty(context.QuestionGroupFormat);
                // The detail delete is audited, with north's title as the previous value.
                Assert.Equal("North", context.AuditLogs.SelectMany(a => a.AuditLogValues).Single(v => v.Action == "Delete").PreviousValue);
            }
        }
    }
}
