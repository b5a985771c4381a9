/*
 * Exercises the sign-in client against the Keystone URL that the shared fixture supplies. Each
 * test first signs in through Login, then uses the returned SessionID with CheckSession,
 * GetSessionInfo or LogOut. Session state lives in the service behind that URL, so a session
 * opened by one call is the one that the later calls see.
 */
using System;
using WelvoTro.WebAPI.Client;
using WelvoTro.WebAPI.Client.Models;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>The 001 client's sign-in operations through its extension methods against the Keystone stand-in.</summary>
    public class KeystoneClientTests : IClassFixture<StandInsFixture>
    {
        // The two users of stubs/StandIns/keystone-users.json.
        private static readonly Guid AdminGuid = new Guid("3f6c1d2e-8a41-4b7e-9c15-2d8e0a7b4c91");
        private static readonly Guid UserGuid = new Guid("b2d94a07-5e3c-4f18-a6d2-7c1e9f30b852");
        /// <summary>
        /// Every sign-in, check, info and log-out call below sends this same AppCode.
        /// </summary>
        private static readonly Guid AppCode = new Guid("0c4a7e52-1f3b-4d6a-8e29-5b7d1c0f3a64");

        private readonly WelvoTroWebAPIClient _client;

        public KeystoneClientTests(StandInsFixture standIns)
        {
            // BaseUri points the generated client at the fixture's Keystone URL. xUnit builds a
            // new class instance for each test, so each test gets its own client.
            _client = new WelvoTroWebAPIClient { BaseUri = new Uri(standIns.KeystoneUrl) };
        }

        private UserSessionProfileInfo Login(string userName, string password)
        {
            // Builds the LoginUser request with the shared AppCode. The answer carries Success,
            // SessionID and UserProfile.
            return _client.Keystonelogin.Login(new LoginUser { UserName = userName, Password = password, AppCode = AppCode });
        }

        [Fact]
        public void LoginWithTheRightPasswordOpensANewSessionWithTheProfile()
        {
            var admin = Login("admin", "admin-pass");
            var user = Login("user", "user-pass");

            Assert.True(admin.Success);
            Assert.Equal(AdminGuid, admin.KeystoneIdUserGuid);
            Assert.Equal(new[] { "System Admin" }, admin.UserProfile.Roles);
            Assert.Equal("admin@example.org", admin.UserProfile.Email);
            Assert.True(user.Success);
            Assert.Equal(UserGuid, user.UserProfile.KeystoneIdUserGuid);
            Assert.Equal("Uma", user.UserProfile.FirstName);
            Assert.Empty(user.UserProfile.Roles);
            // The user signs in after the admin and must receive the larger SessionID, so sessions
            // are numbered upward.
            Assert.True(user.SessionID > admin.SessionID);
        }

        [Fact]
        public void LoginWithAWrongPasswordIsRefused()
        {
            var refused = Login("admin", "user-pass");

            Assert.False(refused.Success);
            Assert.NotEmpty(refused.Message);
            // A refused sign-in answers SessionID 0 and a null profile, so a caller can detect
            // refusal by either of these as well as by Success.
            Assert.Equal(0, refused.SessionID);
            Assert.Null(refused.UserProfile);
        }

        [Fact]
        public void CheckSessionIsTrueOnlyForTheSessionsUser()
        {
            var session = Login("user", "user-pass");

            Assert.True(_client.Keystonelogin.CheckSession(session.SessionID, UserGuid, AppCode).Success);
            // The same session checked with the admin's Guid fails, so a session is bound to the
            // user who opened it.
            Assert.False(_client.Keystonelogin.CheckSession(session.SessionID, AdminGuid, AppCode).Success);
        }

        [Fact]
        public void GetSessionInfoAnswersTheSessionsUser()
        {
            var session = Login("admin", "admin-pass");

            var info = _client.Keystonelogin.GetSessionInfo(session.SessionID, AppCode);

            Assert.True(info.Success);
            Assert.Equal(AdminGuid, info.KeystoneIdUserGuid);
            Assert.Equal("admin", info.UserName);
        }

        [Fact]
        public void LogOutClosesTheSessionOnce()
        {
            var session = Login("user", "user-pass");

            Assert.True(_client.Keystonelogin.LogOut(session.SessionID, "user", AppCode));
            Assert.False(_client.Keystonelogin.CheckSession(session.SessionID, UserGuid, AppCode).Success);
            // A second LogOut of the already closed session answers false.
            Assert.False(_client.Keystonelogin.LogOut(session.SessionID, "user", AppCode));
        }
    }
}
