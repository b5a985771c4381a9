/*
 * Tests QuestionnairesService against the tracking database. The constructor saves one
 * questionnaire and one field prop, and tests then add questions through SaveQuestion, which saves
 * a question prop and reads the questionnaire's question list back through a second service. Every
 * service comes from NewService over a new context, so each call sees what earlier calls saved.
 * Rows the service does not create, such as answers, group formats, tab details and validation
 * profiles, are saved directly with Arrange. Deletes are checked afterwards through a new
 * TrackingSystem context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>
    /// The rules of QuestionnairesService: where a saved question goes and what becomes of its rule, what the deletes
    /// refuse, remove and keep, and whose answers and group formats an application's questionnaire shows. Each test
    /// has a fresh database.
    /// </summary>
    [Collection("Database")]
    public class QuestionnaireServiceTests : FreshDatabase
    {
        /// <summary>
        /// This questionnaire is shared by the test instance. Its QuestionnaireId is read only
        /// after Arrange in the constructor has saved it.
        /// </summary>
        private readonly Questionnaire _questionnaire = new Questionnaire { QuestionnaireTitle = "Q", CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
        /// <summary>
        /// The prop that every question saved by SaveQuestion is placed on.
        /// </summary>
        private readonly Prop _field = NewProp("Field", 2);

        public QuestionnaireServiceTests()
        {
            TrackingSystemDatabase.EnsureCreated();
            // Both rows are saved here, so their ids are set before any test uses them.
            Arrange(_questionnaire, _field);
        }

        /// <summary>A service over a new context, so it reads what was saved before; its unit of work is disposed with the test.</summary>
        private QuestionnairesService NewService()
        {
            var unitOfWork = new SqlRepoUnitOfWork(new TrackingSystem());
            Disposables.Add(unitOfWork);
            // The people and prop services share this unit of work, so all three services work
            // over one context.
            return new QuestionnairesService(unitOfWork, Mapper.Value, new PeopleService(unitOfWork, Mapper.Value, null), new PropService(unitOfWork));
        }

        private static Prop NewProp(string name, int elementTypeId) =>
            new Prop { ShortName = name, Description = name, ElementTypeID = elementTypeId, DataTypeId = 1, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };

        /// <summary>Saves a new question on the field and answers the questionnaire's question props.</summary>
        private List<QuestionPropDTO> SaveQuestion(string text, int groupOrder, int order, QuestionRuleDTO rule = null)
        {
            NewService().SaveQuestionProp(new QuestionPropDTO
            {
                QuestionnaireId = _questionnaire.QuestionnaireId, PropId = _field.PropId, QuestionGroupOrder = groupOrder, DisplayOrder = order, QuestionText = text, QuestionRule = rule
            }, 1);
            // A second service reads the list back, so the answer reflects the saved rows rather
            // than entities that the first context tracks.
            return NewService().GetQuestionPropViewModel(_questionnaire.QuestionnaireId).QuestionProps;
        }

        [Fact]
        public void ASavedQuestionGoesToTheGroupOfItsOrderAndKeepsARuleOnlyWithATrigger()
        {
            // Questions are saved out of order: C opens group 2 before B joins group 1. This shows
            // that grouping follows QuestionGroupOrder, not save order.
            SaveQuestion("A", 1, 1);
            SaveQuestion("C", 2, 1);
            var saved = SaveQuestion("B", 1, 2);

            var groups = NewService().GetQuestionnaireGroups(_questionnaire.QuestionnaireId);
            // Two groups result, one per distinct group order, listed as 1 and then 2.
            Assert.Equal(new[] { 1, 2 }, groups.Select(g => g.QuestionGroupOrder));
            Assert.Equal(new[] { "A", "B", "C" }, saved.Select(q => q.QuestionText));
            // The list is ordered by group and then by DisplayOrder: A (1,1), B (1,2), C (2,1). A
            // and B therefore carry group 1's id and C carries group 2's.
            Assert.Equal(new[] { groups[0].QuestionGroupId, groups[0].QuestionGroupId, groups[1].QuestionGroupId }, saved.Select(q => q.QuestionGroupId));

            var b = saved[1];
            // A rule whose required trigger points at A is kept when B is saved again.
            b.QuestionRule = new QuestionRuleDTO { RequiredTriggerQuestionId = saved[0].QuestionId, RequiredTriggerValue = "yes" };
            NewService().SaveQuestionProp(b, 1);
            Assert.Equal(saved[0].QuestionId, NewService().GetQuestionPropViewModel(_questionnaire.QuestionnaireId).QuestionProps[1].QuestionRule.RequiredTriggerQuestionId);

            // Saved again with an empty rule: the same question, retitled, without its rule.
            b.QuestionRule = new QuestionRuleDTO();
            // With the empty QuestionRuleDTO set above, which has no trigger, the save drops B's
            // rule but keeps B's QuestionId.
            b.QuestionText = "B2";
            NewService().SaveQuestionProp(b, 1);
            var again = NewService().GetQuestionPropViewModel(_questionnaire.QuestionnaireId).QuestionProps[1];
            Assert.Equal((b.QuestionId, "B2"), (again.QuestionId, again.QuestionText));
            Assert.Null(again.QuestionRule);

            // Question prop 999 does not exist, so saving it throws ArgumentException.
            Assert.Throws<ArgumentException>(() => NewService().SaveQuestionProp(new QuestionPropDTO { QuestionPropId = 999, QuestionGroupId = groups[0].QuestionGroupId }, 1));
        }

        [Fact]
        public void DeletesRefuseATriggerQuestionAndRemoveTheQuestionnaireWithItsRowsButNotThePropsOrAnswers()
        {
            // Single confirms that A is the only question so far.
            var a = SaveQuestion("A", 1, 1).Single();
            // B is visible only when A is answered yes, which makes A a trigger question. Index 1
            // is B in the list ordered A, B.
            var b = SaveQuestion("B", 1, 2, new QuestionRuleDTO { VisibleTriggerQuestionId = a.QuestionId, VisibleTriggerValue = "yes" })[1];
            // The Shows prop is linked to the questionnaire through a
            // QuestionnaireContainerProperty below.
            var shows = NewProp("Shows", 28);
            var application = new ZENDALIXApplication { ZENDALIXProgram = NewProgram(NewSystem(), "P"), ShortName = "App", Description = "App", CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
            // Shows and the application are saved first, so their ids exist for the rows arranged
            // next.
            Arrange(shows, application);
            Arrange(new QuestionnaireContainerProperty { QuestionnaireId = _questionnaire.QuestionnaireId, PropId = shows.PropId, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now },
                new QuestionnaireValidationProfile { QuestionnaireId = _questionnaire.QuestionnaireId, PersonProfileId = 17 },
                new QuestionGroupFormat { ZENDALIXApplicationId = application.ZENDALIXApplicationId, QuestionnaireId = _questionnaire.QuestionnaireId, QuestionGroupId = a.QuestionGroupId, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now },
                new PropValue { ZENDALIXApplicationId = application.ZENDALIXApplicationId, PropId = _field.PropId, QuestionId = a.QuestionId, DBValue = "yes", CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now });

            // A is refused because B's rule triggers on it, and 999 is refused because no such
            // question prop exists. Both refusals report through HasError rather than by throwing.
            Assert.True(NewService().DeleteQuestionProp(a.QuestionPropId).HasError);
            Assert.True(NewService().DeleteQuestionProp(999).HasError);
            // B is not a trigger, so its delete succeeds and only A remains.
            Assert.False(NewService().DeleteQuestionProp(b.QuestionPropId).HasError);
            Assert.Equal(new[] { "A" }, NewService().GetQuestionPropViewModel(_questionnaire.QuestionnaireId).QuestionProps.Select(q => q.QuestionText));

            // Deleting the questionnaire must remove its groups, questions, question props, rules,
            // group formats, validation profiles and container properties. The check below sums
            // all their counts.
            NewService().DeleteQuestionnaire(_questionnaire.QuestionnaireId, 1);

            using (var context = new TrackingSystem())
            {
                Assert.Equal(0, context.Questionnaires.Count() + context.QuestionGroups.Count() + context.Questions.Count() + context.QuestionProps.Count()
                    + context.QuestionRules.Count() + context.QuestionGroupFormat.Count() + context.QuestionnaireValidationProfiles.Count() + context.QuestionnaireContainerProperties.Count());
                // Both props remain, and so does A's answer, so the questionnaire delete leaves
                // props and prop values alone.
                Assert.Equal(2, context.Props.Count());
                Assert.Equal(1, context.PropValues.Count());
            }
        }

        [Fact]
        public void AnApplicationsQuestionnaireShowsTheAnswersAndFormatsOfItsTabDetailAndValidatesForItsProfiles()
        {
            var a = SaveQuestion("A", 1, 1).Single();
            // InitialQuestionNumber 4 on the container prop is expected back on the view model.
            var shows = new Prop { ShortName = "Shows", Description = "Shows", ElementTypeID = 28, DataTypeId = 1, InitialQuestionNumber = 4, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
            var application = new ZENDALIXApplication { ZENDALIXProgram = NewProgram(NewSystem(), "P"), ShortName = "App", Description = "App", CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
            Arrange(shows, application);
            var tabDetail = new TabDetail { Title = "Tab", PropId = shows.PropId, ZENDALIXApplicationId = application.ZENDALIXApplicationId };
            Arrange(tabDetail, new QuestionnaireContainerProperty { QuestionnaireId = _questionnaire.QuestionnaireId, PropId = shows.PropId, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now },
                new QuestionnaireValidationProfile { QuestionnaireId = _questionnaire.QuestionnaireId, PersonProfileId = 17 });
            // Builds A's answer for the application. A null tab places it outside any tab;
            // otherwise it belongs to the given tab detail.
            PropValue Answer(string value, int? tab) => new PropValue { ZENDALIXApplicationId = application.ZENDALIXApplicationId, PropId = _field.PropId, QuestionId = a.QuestionId, TabDetailId = tab, DBValue = value, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
            Arrange(Answer("outside", null), Answer("inside", tabDetail.TabDetailId),
                new QuestionGroupFormat { ZENDALIXApplicationId = application.ZENDALIXApplicationId, QuestionnaireId = _questionnaire.QuestionnaireId, QuestionGroupId = a.QuestionGroupId, TabDetailId = tabDetail.TabDetailId, IsQuestionGroupVisible = true, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now });

            // With no tab detail, the view model shows the answer that has no TabDetailId. Profile
            // 17 has a validation profile row, so validation applies to it.
            var outside = NewService().GetApplicationQuestionnaireViewModel(shows.PropId, application.ZENDALIXApplicationId, new PeopleDTO { PersonProfileId = 17 }, null, 0);
            Assert.Equal((_questionnaire.QuestionnaireId, 4), (outside.QuestionnaireId, outside.InitialQuestionNumber.Value));
            Assert.Equal("outside", outside.Groups.Single().Questions.Single().ControlProp.Value);
            // The only group format belongs to the tab detail, so outside the tab none applies and
            // IsQuestionGroupVisible stays null.
            Assert.Null(outside.Groups[0].IsQuestionGroupVisible);
            Assert.True(outside.QuestionnaireValidation.ValidationAppliesForCurrentUser);

            // Passing the tab detail selects the tab's answer and its group format. Profile 1 has
            // no validation profile row, so validation does not apply to it.
            var inside = NewService().GetApplicationQuestionnaireViewModel(shows.PropId, application.ZENDALIXApplicationId, new PeopleDTO { PersonProfileId = 1 }, tabDetail.TabDetailId, 0);
            Assert.Equal("inside", inside.Groups.Single().Questions.Single().ControlProp.Value);
            Assert.True(inside.Groups[0].IsQuestionGroupVisible);
            Assert.False(inside.QuestionnaireValidation.ValidationAppliesForCurrentUser);

            // The field prop has no container link to any questionnaire, so the view model comes
            // back with QuestionnaireId 0 and no groups, even with a null person.
            var none = NewService().GetApplicationQuestionnaireViewModel(_field.PropId, application.ZENDALIXApplicationId, null, null, 0);
            Assert.Equal(0, none.QuestionnaireId);
            Assert.Empty(none.Groups);
        }
    }
}
