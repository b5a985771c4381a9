/*
 * Takes a score through its life on the running site: a list prop is made, a score is saved with
 * one weight per list value, read back through the score and admin view models, and deleted.
 */
using System;
using System.Linq;
using System.Net;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>The score routes on the started site, signed in as the administrator in a program of their own.</summary>
    public class ScoreJobsTests : SiteJobs
    {
        public ScoreJobsTests(SiteFixture site) : base(site)
        {
            // xUnit builds a new instance for each test, so every test starts in a program chosen
            // afresh.
            ChooseNewProgram();
        }

        [Fact]
        public void AScoreOverAPropListIsSavedWithItsListValuesReadAndDeleted()
        {
            var name = "Score " + Guid.NewGuid().ToString("N");
            var propId = CreateListProp("Risk of " + name, "Low", "High");
            // An empty scoreId asks for a new score's view model, whose available props include
            // the new list prop with its list value ids.
            var values = Get("api/Scores/GetScoreViewModel?scoreId=")["AvailableProps"].Single(p => (int)p["PropId"] == propId)["PropListValues"];

            // Weights are 2.5 times the one-based position: Low gets 2.5 and High 5, the order the
            // read-back checks.
            var weights = values.Select((v, i) => new { PropId = propId, PropListValueId = (int)v["PropListValueId"], ScoreValue = 2.5m * (i + 1) });
            Assert.Equal(HttpStatusCode.OK, Post("api/Scores/SaveScore", new { Score = new { ScoreId = 0, ShortName = name, Description = "Made by a test" }, ScorePropListValues = weights }).StatusCode);
            // The score is found by its unique name in the admin list, since the save's answer is
            // not read for an id.
            var scoreId = (int)Get("api/Scores/GetScoresAdminViewModel")["Scores"].Single(s => (string)s["ShortName"] == name)["ScoreId"];

            var score = Get($"api/Scores/GetScoreViewModel?scoreId={scoreId}");
            Assert.Equal(1, (int)score["Score"]["PropCount"]);
            Assert.Equal(new[] { 2.5m, 5m }, score["ScoreProps"].Single()["PropListValues"].Select(v => (decimal)v["ScoreValue"]));
            // A prop already in the score is no longer offered as available.
            Assert.DoesNotContain(score["AvailableProps"], p => (int)p["PropId"] == propId);

            Assert.Equal(HttpStatusCode.OK, Delete($"api/Scores/DeleteScore?scoreId={scoreId}").StatusCode);
            Assert.DoesNotContain(Get("api/Scores/GetScoresAdminViewModel")["Scores"], s => (int)s["ScoreId"] == scoreId);
        }
    }
}
