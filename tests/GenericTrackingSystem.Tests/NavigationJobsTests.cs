/*
 * Drives the started site over HTTP through the Site, Cookies and request helpers inherited from
 * SiteJobs. Navigations are saved, read, listed and deleted through the Navigations routes, and
 * the menu is fetched from the GetNavigation route with the session GUID held in the "user"
 * cookie. SaveNavigation and Menu are the shared steps. SaveNavigation finds the id by name in the
 * returned list, so every test uses names of its own. The last test also writes a PersonProgram
 * row straight into the site's model and removes it before leaving.
 */
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using GenericTrackingSystem.Utilities;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>The navigation routes and the program menu they feed, signed in as the administrator, on the started site.</summary>
    public class NavigationJobsTests : SiteJobs
    {
        public NavigationJobsTests(SiteFixture site) : base(site)
        {
        }

        /// <summary>Saves the navigation and answers its id, read from the admin view model the save returns.</summary>
        private int SaveNavigation(string name, int id = 0, int? parentId = null, object privileges = null)
        {
            // Leaving privileges null sends a save with no grants; the tree test relies on this to
            // take a child's grants away again.
            var model = Json(Post("api/Navigations/SaveNavigation", new { NavigationId = id, Name = name, ShortName = name, Path = "/" + name, IsActive = true, DisplayOrder = 1, ParentNavigationId = parentId, NavigationPrivileges = privileges }));
            // Single throws when the name is missing or repeated in the list, which turns a failed
            // or duplicated save into a test failure here.
            return (int)model["Navigations"].Single(n => (string)n["Name"] == name)["NavigationId"];
        }

        /// <summary>The menu of the signed-in person of the cookies, flattened: each navigation with its programs' names.</summary>
        private JToken[] Menu(System.Net.CookieContainer cookies)
        {
            // The cookie's value is the session GUID that GetNavigation takes as userGuid, so the
            // menu belongs to whoever signed in with these cookies.
            var user = cookies.GetCookies(new Uri(Site.Url))["user"].Value;
            using (var client = Site.Client(cookies))
            {
                var top = JToken.Parse(client.GetStringAsync($"api/ZENDALIXPrograms/GetNavigation?userGuid={user}").Result);
                // Only the top level and its direct children are flattened; with a parent and one
                // child the array holds two entries, and a grandchild would be left out.
                return top.Concat(top.SelectMany(n => n["Navigations"])).ToArray();
            }
        }

        [Fact]
        public void NavigationsAreCreatedUpdatedListedAndDeletedAndCarryTheirProgramsIntoTheMenu()
        {
            var parentId = SaveNavigation("Nav Parent");
            var childId = SaveNavigation("Nav Child", parentId: parentId);
            // A non-zero id updates instead of inserting, so the same id must come back under the
            // new name.
            Assert.Equal(childId, SaveNavigation("Nav Child 2", childId, parentId));
            Assert.Equal("Nav Parent", (string)Get($"api/Navigations/GetNavigationById?id={childId}")["ParentName"]);

            var systemId = CreateSystem("Sys of Nav Prog");
            var programId = CreateProgram(systemId, "Nav Prog");
            // Placing the program under the child is what makes it show in the child's menu entry
            // and lets the delete below clear its NavigationId.
            Assert.Equal(HttpStatusCode.OK, Post("api/ZENDALIXPrograms/SaveProgram", new { ZENDALIXProgramId = programId, ZENDALIXSystemId = systemId, ShortName = "Nav Prog", Description = "Placed", Active = true, NavigationId = childId }).StatusCode);
            var child = Menu(Cookies).Single(n => (int)n["NavigationId"] == childId);
            Assert.Equal("Nav Prog", (string)child["Programs"].Single()["ShortName"]);

            var listed = Json(Delete($"api/Navigations/DeleteNavigation?navigationId={childId}"))["Navigations"];
            Assert.DoesNotContain(listed, n => (int)n["NavigationId"] == childId);
            // Once its only child is deleted the parent becomes deletable, so the final delete
            // must answer OK.
            Assert.True((bool)listed.Single(n => (int)n["NavigationId"] == parentId)["IsDeletable"]);
            Assert.Null((int?)ListedProgram("Nav Prog")["NavigationId"]);
            Assert.Equal(HttpStatusCode.OK, Delete($"api/Navigations/DeleteNavigation?navigationId={parentId}").StatusCode);
        }

        [Fact]
        public void ANavigationKeepsItsTreeAndShowsOnlyToThoseItIsGrantedTo()
        {
            var parentId = SaveNavigation("Tree Parent");
            var childId = SaveNavigation("Tree Child", parentId: parentId, privileges: new[] { new { PersonProfileId = 1 } });

            // Making the parent a child of its own child would form a loop; the site refuses with
            // a server error and the parent keeps no parent.
            Assert.Equal(HttpStatusCode.InternalServerError, Post("api/Navigations/SaveNavigation", new { NavigationId = parentId, Name = "Tree Parent", IsActive = true, ParentNavigationId = childId }).StatusCode);
            // A navigation that still has a child cannot be deleted.
            Assert.Equal(HttpStatusCode.InternalServerError, Delete($"api/Navigations/DeleteNavigation?navigationId={parentId}").StatusCode);
            Assert.Null((int?)Get($"api/Navigations/GetNavigationById?id={parentId}")["ParentNavigationId"]);

            // Granted to the System Admin profile: the administrator sees the child, the plain user only the parent.
            Assert.Contains(Menu(Cookies), n => (int)n["NavigationId"] == childId);
            // Signing in as the plain user yields a separate cookie container, so both menus are
            // read side by side.
            var userMenu = Menu(Site.SignIn("user", "user-pass"));
            Assert.Contains(userMenu, n => (int)n["NavigationId"] == parentId);
            Assert.DoesNotContain(userMenu, n => (int)n["NavigationId"] == childId);

            // A save without privileges takes them away.
            SaveNavigation("Tree Child", childId, parentId);
            Assert.Empty(Get($"api/Navigations/GetNavigationById?id={childId}")["NavigationPrivileges"]);
        }

        [Fact]
        public void APageGrantedToAPersonLendsNoRoleToTheRoutesCalledFromIt()
        {
            // The plain user holds "Read Only" in a program and is granted the page "/GrantedPage".
            var user = Site.SignIn("user", "user-pass");
            var programId = CreateProgram("Prog of GrantedPage");
            PersonProgram personProgram;
            using (var model = Site.Model())
            {
                var people = model.Peoples.Single(p => p.Username == "user");
                personProgram = model.PersonPrograms.Add(new PersonProgram { PersonProfileId = people.PersonProfileId, ZENDALIXProgramId = programId, PersonProgramPrivilegeId = (int)Constants.PrivilegeEnum.ReadOnly, Active = true, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now });
                model.SaveChanges();
                // This grant names the person by PeopleId, not a profile, unlike the grants in the
                // other tests.
                var navigationId = SaveNavigation("GrantedPage", privileges: new[] { new { PeopleId = people.PeopleId } });

                // A "System Admin" route called from that page (the browser names the page as the referrer) stays shut.
                using (var client = Site.Client(user))
                {
                    // The referrer names the granted page, so the route sees the request as coming
                    // from it.
                    client.DefaultRequestHeaders.Referrer = new Uri(new Uri(Site.Url), "GrantedPage");
                    Assert.Equal(HttpStatusCode.Unauthorized, client.GetAsync("api/cache/status").Result.StatusCode);
                }

                // Cleanup runs inside the using block because the model is still needed to remove
                // the PersonProgram row.
                Delete($"api/Navigations/DeleteNavigation?navigationId={navigationId}");
                model.PersonPrograms.Remove(personProgram);
                model.SaveChanges();
            }
        }
    }
}
