/*
 * Exercises PeopleService directly against a new SQLite database per test, with settings that
 * point it at the Keystone service StandInsFixture starts. NewService builds each service over a
 * new TrackingSystem context, so a later service reads what an earlier one saved; rows needed
 * beforehand go in through Arrange or a raw TrackingSystem context. The tests rely on the created
 * database already holding profile 1 as "System Admin" and the Global profile. The privilege tests
 * check how PersonProgram rows, their Active flag and NavigationPrivileges combine into the
 * privilege names the service answers.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using AutoMapper;
using GenericTrackingSystem.DependencyResolution;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using QuareRio.Repository.Domain;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>
    /// The rules the sign-in and the access gate rest on: the Keystone sync of a person, the session GUID of the
    /// "user" cookie, and the privileges a person profile holds. Each test has a fresh database; the Keystone stand-in
    /// signs in the users of stubs/StandIns/keystone-users.json.
    /// </summary>
    [Collection("Database")]
    public class PeopleServiceTests : FreshDatabase, IClassFixture<StandInsFixture>
    {
        /// <summary>
        /// The id the created database gives the "System Admin" profile, as the first test asserts
        /// by its ShortName.
        /// </summary>
        private const int SystemAdminProfileId = 1;
        private const int GlobalProfileId = (int)Constants.PersonProfileEnum.Global;

        /// <summary>
        /// These credentials match the users the Keystone service signs in; pairing one name with
        /// the other's password gives a refused sync.
        /// </summary>
        private static readonly LoginDTO Admin = new LoginDTO { Username = "admin", Password = "admin-pass" };
        private static readonly LoginDTO User = new LoginDTO { Username = "user", Password = "user-pass" };

        private readonly IAppSettings _settings;

        public PeopleServiceTests(StandInsFixture standIns)
        {
            // Runs for every test, since xUnit builds a new instance per test and FreshDatabase
            // has just pointed |DataDirectory| at an empty folder.
            TrackingSystemDatabase.EnsureCreated();
            // Only the two keys PeopleService reads are set; any other key answers null through
            // Settings.
            _settings = new Settings(new Dictionary<string, string>
            {
                [PeopleService.KeystoneApiUrlSetting] = standIns.KeystoneUrl,
                [PeopleService.KeystoneAppCodeSetting] = "0c4a7e52-1f3b-4d6a-8e29-5b7d1c0f3a64",
            });
        }

        private sealed class Settings : IAppSettings
        {
            private readonly Dictionary<string, string> _values;
            public Settings(Dictionary<string, string> values) { _values = values; }
            /// <summary>
            /// An unknown key answers null instead of throwing, like a missing appSetting.
            /// </summary>
            public string this[string key] => _values.TryGetValue(key, out var value) ? value : null;
        }


        /// <summary>A service over a new context, so it reads what earlier services saved; its unit of work is disposed with the test.</summary>
        private PeopleService NewService()
        {
            var unitOfWork = new SqlRepoUnitOfWork(new TrackingSystem());
            // Disposed in FreshDatabase.Dispose before the SQLite pools are cleared, so no open
            // connection holds the file when the folder is deleted.
            Disposables.Add(unitOfWork);
            return new PeopleService(unitOfWork, Mapper.Value, _settings);
        }

        private static PersonProfile NewProfile(string name)
        {
            return new PersonProfile { ShortName = name, Description = name, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
        }

        private static PersonProgram NewPersonProgram(PersonProfile profile, ZENDALIXProgram program, Constants.PrivilegeEnum privilege, bool active)
        {
            return new PersonProgram { PersonProfile = profile, ZENDALIXProgram = program, PersonProgramPrivilegeId = (int)privilege, Active = active, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now };
        }

        // ---- SyncKeystoneUserAdmin: accepted

        [Fact]
        public void AnAcceptedSyncAddsThePersonWithTheProfileOfTheirKeystoneRoleElseGlobal()
        {
            {
                var service = NewService();
                // The sync answers a collection; an accepted login must yield exactly one person.
                var admin = Assert.Single(service.SyncKeystoneUserAdmin(Admin));
                var user = Assert.Single(service.SyncKeystoneUserAdmin(User));

                Assert.True(admin.PeopleId > 0);
                Assert.Equal("admin", admin.Username);
                Assert.Equal("Ada", admin.FirstName);
                Assert.Equal("Admin", admin.LastName);
                Assert.Equal("admin@example.org", admin.Email);
                Assert.Null(admin.EndDate);
                // The Keystone role decides the profile: the admin maps to System Admin, a user
                // without a matching role falls to Global.
                Assert.Equal(SystemAdminProfileId, admin.PersonProfileId);
                Assert.Equal("System Admin", admin.PersonProfile.ShortName);
                Assert.Equal(GlobalProfileId, user.PersonProfileId);
                Assert.Equal("Global", user.PersonProfile.ShortName);
            }
        }

        [Fact]
        public void ASecondSyncUpdatesTheSamePersonAndKeepsTheirEndDate()
        {
            int peopleId;
            {
                var service = NewService();
                peopleId = service.SyncKeystoneUserAdmin(Admin).Single().PeopleId;
            }
            var endDate = new DateTime(2031, 5, 6, 7, 8, 9);
            using (var context = new TrackingSystem())
            {
                // The row is changed behind the service's back so the next sync has stale fields
                // and an end date to deal with.
                var people = context.Peoples.Single(p => p.PeopleId == peopleId);
                people.FirstName = "Old";
                people.Email = "old@example.org";
                people.PersonProfileId = GlobalProfileId;
                people.EndDate = endDate;
                context.SaveChanges();
            }

            {
                var service = NewService();
                var again = Assert.Single(service.SyncKeystoneUserAdmin(Admin));

                Assert.Equal(peopleId, again.PeopleId);
                Assert.Equal("Ada", again.FirstName);
                Assert.Equal("admin@example.org", again.Email);
                // The sync restores the Keystone name, email and profile over the stale values,
                // but leaves EndDate as it was.
                Assert.Equal(SystemAdminProfileId, again.PersonProfileId);
                Assert.Equal(endDate, again.EndDate);
            }
            using (var context = new TrackingSystem())
            {
                // Single over people with a user name proves the second sync updated the row
                // instead of adding one.
                Assert.Equal(peopleId, context.Peoples.Single(p => p.Username != null).PeopleId);
            }
        }

        // ---- SyncKeystoneUserAdmin: refused

        [Fact]
        public void ARefusedSyncAnswersNoOneAndAddsNoPerson()
        {
            {
                var service = NewService();
                Assert.Empty(service.SyncKeystoneUserAdmin(new LoginDTO { Username = "admin", Password = "user-pass" }));
            }
            using (var context = new TrackingSystem())
            {
                // People without a user name are left out, so only rows a sync could have added
                // are counted.
                Assert.Empty(context.Peoples.Where(p => p.Username != null));
            }
        }

        // ---- GetPeopleFromGUID: the "user" cookie's session GUID

        [Fact]
        public void ASessionGuidAnswersItsOwnPersonAndAnUnknownGuidNoOne()
        {
            PeopleDTO user;
            PeopleSessionDTO session;
            {
                var service = NewService();
                var admin = service.SyncKeystoneUserAdmin(Admin).Single();
                user = service.SyncKeystoneUserAdmin(User).Single();
                // Sessions are opened before and after the user's, so the lookup must pick the
                // matching GUID rather than the first or last session.
                service.CreatePeopleSession(admin.PeopleId);
                session = service.CreatePeopleSession(user.PeopleId);
                service.CreatePeopleSession(admin.PeopleId);
            }

            {
                var service = NewService();
                var person = service.GetPeopleFromGUID(session.SessionId);
                var unknown = Guid.NewGuid();

                Assert.NotEqual(Guid.Empty, session.SessionId);
                Assert.Equal(user.PeopleId, person.PeopleId);
                Assert.Equal("user", person.Username);
                Assert.Equal("Global", person.PersonProfile.ShortName);
                Assert.Equal(user.PeopleId, service.GetPeopleIdFromGUID(session.SessionId));
                Assert.Null(service.GetPeopleFromGUID(unknown));
                // The id lookup answers 0 for an unknown GUID where the person lookup answers
                // null.
                Assert.Equal(0, service.GetPeopleIdFromGUID(unknown));
            }
        }

        // ---- GetPrivilegeNames / IsUserSystemAdmin

        [Fact]
        public void TheSystemAdminProfileHoldsSystemAdminWithOrWithoutAProgramAndGlobalHoldsNothing()
        {
            {
                var service = NewService();
                // Profile 1 holds System Admin whether the program filter is skipped with program
                // 0 or applied to any program id.
                Assert.Equal(new[] { "System Admin" }, service.GetPrivilegeNames(SystemAdminProfileId, 0, true));
                Assert.Equal(new[] { "System Admin" }, service.GetPrivilegeNames(SystemAdminProfileId, 3, false));
                Assert.Empty(service.GetPrivilegeNames(GlobalProfileId, 0, true));
                Assert.Empty(service.GetPrivilegeNames(GlobalProfileId, 3, false));
                Assert.True(service.IsUserSystemAdmin(new PeopleDTO { PersonProfileId = SystemAdminProfileId }));
                Assert.False(service.IsUserSystemAdmin(new PeopleDTO { PersonProfileId = GlobalProfileId }));
            }
        }

        [Fact]
        public void APersonProgramGivesItsPrivilegeInItsProgramOnlyWhileActiveOrInEveryProgramWhenSkipped()
        {
            var system = NewSystem();
            var programA = NewProgram(system, "A");
            var programB = NewProgram(system, "B");
            // Named like the per-program privilege "Supervisor", which a profile does not hold by its name.
            var supervisors = NewProfile("Supervisor");
            // Program A gets an active Grantee row and program B an inactive Read Only row.
            Arrange(NewPersonProgram(supervisors, programA, Constants.PrivilegeEnum.Grantee, true),
                NewPersonProgram(supervisors, programB, Constants.PrivilegeEnum.ReadOnly, false));
            using (var context = new TrackingSystem())
            {
                // Written through a raw context because it refers to the existing Global profile
                // by id rather than to a new entity Arrange would add.
                context.PersonPrograms.Add(new PersonProgram { PersonProfileId = GlobalProfileId, ZENDALIXProgramId = programA.ZENDALIXProgramId, PersonProgramPrivilegeId = (int)Constants.PrivilegeEnum.SystemAdmin, Active = true, CreatedDateTime = DateTime.Now, LastUpdatedDateTime = DateTime.Now });
                context.SaveChanges();
            }

            {
                var service = NewService();
                var supervisor = new PeopleDTO { PersonProfileId = supervisors.PersonProfileId };

                // The inactive row in B is never counted: with the filter on, B gives nothing, and
                // with it skipped only A's Grantee appears.
                Assert.Equal(new[] { "Grantee" }, service.GetPrivilegeNames(supervisors.PersonProfileId, programA.ZENDALIXProgramId, false));
                Assert.Empty(service.GetPrivilegeNames(supervisors.PersonProfileId, programB.ZENDALIXProgramId, false));
                Assert.Equal(new[] { "Grantee" }, service.GetPrivilegeNames(supervisors.PersonProfileId, programB.ZENDALIXProgramId, true));
                // Grantee comes from program A's row even though the profile's name is Supervisor.
                Assert.True(service.IsUserGrantee(supervisor));
                Assert.False(service.IsUserSystemAdmin(supervisor));
                // A program row's "System Admin" counts for the Global profile like any program privilege.
                Assert.True(service.IsUserSystemAdmin(new PeopleDTO { PersonProfileId = GlobalProfileId }));
            }
        }

        // ---- GetPrivilegeViaNavigationPrivilege: the gate's navigation grant (for the requested path)

        [Fact]
        public void ANavigationGrantLendsTheProfilesPrivilegeOnlyFromItsPageAndOnlyToTheGrantedProfile()
        {
            var system = NewSystem();
            var program = NewProgram(system, "A");
            var granted = NewProfile("Granted");
            var other = NewProfile("Other");
            // The stored path has no trailing slash while the page below has one, so the match
            // must tolerate it.
            var navigation = new Navigation { Name = "People", ShortName = "People", Path = "/Admin/People", IsActive = true };
            Arrange(NewPersonProgram(granted, program, Constants.PrivilegeEnum.ReadOnly, true),
                NewPersonProgram(other, program, Constants.PrivilegeEnum.Editable, true),
                new NavigationPrivileges { Navigation = navigation, PersonProfile = granted });

            {
                var service = NewService();
                var page = new Uri("http://localhost/Admin/People/");

                // Only the granted profile, requesting from a URI under the navigation's path,
                // gets its program privilege; every other case answers an empty string, including
                // a null URI.
                Assert.Equal("Read Only", service.GetPrivilegeViaNavigationPrivilege(granted.PersonProfileId, 0, page, program.ZENDALIXProgramId));
                Assert.Equal("", service.GetPrivilegeViaNavigationPrivilege(granted.PersonProfileId, 0, new Uri("http://localhost/Admin/Other"), program.ZENDALIXProgramId));
                Assert.Equal("", service.GetPrivilegeViaNavigationPrivilege(other.PersonProfileId, 0, page, program.ZENDALIXProgramId));
                Assert.Equal("", service.GetPrivilegeViaNavigationPrivilege(granted.PersonProfileId, 0, null, program.ZENDALIXProgramId));
            }
        }
    }
}
