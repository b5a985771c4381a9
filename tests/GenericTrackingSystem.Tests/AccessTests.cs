/*
 * Exercises sign-in and the access gate through the running site. Each test signs in through the
 * shared SiteFixture, calls a route with the resulting cookie container, and compares only the
 * HTTP status code. The three routes are chosen by how strict their gate is, so a refusal or an
 * admission shows which rule was applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>Sign-in and the access gate (GeneralAccessControl), through the started site.</summary>
    [Collection("Site")]
    public class AccessTests
    {
        private const string OpenRoute = "api/ZENDALIXPrograms/GetZENDALIXPrograms";      // GeneralAccessControl("", false)
        private const string AdminRoute = "api/cache/status";                            // GeneralAccessControl("System Admin", true)
        private const string ProgramRoute = "api/Scores/GetScoresAdminViewModel";        // RoleLevel = "System Admin": needs a program

        private readonly SiteFixture _site;

        public AccessTests(SiteFixture site)
        {
            _site = site;
        }

        /// <summary>
        /// Each call builds a fresh client over the given cookies and blocks on the result, so the
        /// tests stay synchronous.
        /// </summary>
        private HttpStatusCode Get(CookieContainer cookies, string path)
        {
            using (var client = _site.Client(cookies))
                return client.GetAsync(path).Result.StatusCode;
        }

        [Fact]
        public void AcceptedSignInSetsTheUserCookieThatOpensTheGate()
        {
            var cookies = _site.SignIn("admin", "admin-pass");

            var user = cookies.GetCookies(new Uri(_site.Url))["user"];
            // The sign-in must leave a user cookie whose value parses as a GUID; that same
            // container then passes the gate.
            Assert.True(Guid.TryParse(user.Value, out _));
            Assert.Equal(HttpStatusCode.OK, Get(cookies, OpenRoute));
        }

        [Fact]
        public void TheGateRefusesWithoutAValidSignIn()
        {
            // No cookie at all.
            Assert.Equal(HttpStatusCode.Unauthorized, Get(new CookieContainer(), OpenRoute));

            // A live session whose "user" cookie names no people session.
            var unknown = _site.SignIn("user", "user-pass");
            // Adding a cookie with the same name for the same site replaces the one the sign-in
            // set, so the other session cookies stay valid while the user GUID is unknown.
            unknown.Add(new Uri(_site.Url), new Cookie("user", Guid.NewGuid().ToString()));
            Assert.Equal(HttpStatusCode.Unauthorized, Get(unknown, OpenRoute));

            // The "user" cookie of a sign-in whose session has ended (the server knows no session for the browser).
            var signedIn = _site.SignIn("user", "user-pass");
            var ended = new CookieContainer();
            // Only this one cookie is copied into the new container, so the cookies that carried
            // the sign-in's session are left behind.
            ended.Add(new Uri(_site.Url), signedIn.GetCookies(new Uri(_site.Url))["user"]);
            Assert.Equal(HttpStatusCode.Unauthorized, Get(ended, OpenRoute));

            // A refused sign-in shows the form again with 401 and sets no cookie.
            var refused = new CookieContainer();
            using (var client = _site.Client(refused))
            {
                var form = new FormUrlEncodedContent(new Dictionary<string, string> { ["Username"] = "admin", ["Password"] = "wrong" });
                var response = client.PostAsync("Login/Index", form).Result;
                Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
                Assert.Contains("not valid", response.Content.ReadAsStringAsync().Result);
            }
            Assert.Null(refused.GetCookies(new Uri(_site.Url))["user"]);
        }

        [Fact]
        public void ASystemAdminRouteAdmitsTheAdministratorOnly()
        {
            // A fresh sign-in for each call keeps the two users' cookies apart.
            Assert.Equal(HttpStatusCode.Unauthorized, Get(_site.SignIn("user", "user-pass"), AdminRoute));
            Assert.Equal(HttpStatusCode.OK, Get(_site.SignIn("admin", "admin-pass"), AdminRoute));
        }

        [Fact]
        public void ARoleRouteThatNeedsAProgramRefusesWithoutTheProgramCookie()
        {
            var cookies = _site.SignIn("admin", "admin-pass");
            Assert.Equal(HttpStatusCode.Unauthorized, Get(cookies, ProgramRoute));

            // Adding the program cookie to the same administrator sign-in is the only change
            // between the refused call and the admitted one.
            cookies.Add(new Uri(_site.Url), new Cookie("program", "1"));
            Assert.Equal(HttpStatusCode.OK, Get(cookies, ProgramRoute));
        }
    }
}
