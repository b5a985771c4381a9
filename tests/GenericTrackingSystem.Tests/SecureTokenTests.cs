/*
 * Drives the secure-token wrapper provider against the token service whose address and credentials
 * StandInsFixture supplies. Provider builds a fresh provider for each call from in-memory
 * settings, so a test can change the password alone. Issue requests a token for a value and
 * returns the request, whose keys the private-key expire calls must repeat, together with the
 * token parsed as a Guid. The tests check which expire calls return the stored value, which end
 * the token, and how refused credentials come back.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuareRio.Repository.Helpers;
using SecureTokenAPIWrapper.Interfaces;
using SecureTokenAPIWrapper.Models;
using SecureTokenAPIWrapper.Providers;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>The 003 library's jobs through SecureTokenAPIWrapperProvider against the secure-token stand-in.</summary>
    public class SecureTokenTests : IClassFixture<StandInsFixture>
    {
        private readonly StandInsFixture _standIns;

        public SecureTokenTests(StandInsFixture standIns)
        {
            _standIns = standIns;
        }

        private class Settings : IAppSettingsProvider
        {
            public Dictionary<string, string> Values = new Dictionary<string, string>();
            /// <summary>
            /// A key that is not set answers null rather than throwing.
            /// </summary>
            public string GetSetting(string key) => Values.TryGetValue(key, out var value) ? value : null;
        }

        private SecureTokenAPIWrapperProvider Provider(string password = StandInsFixture.SecureTokenPassword)
        {
            var settings = new Settings();
            settings.Values["SecureTokenAPIUrl"] = _standIns.SecureTokenUrl;
            settings.Values["SecureTokenAPIUsername"] = StandInsFixture.SecureTokenUser;
            settings.Values["SecureTokenAPIPassword"] = password;
            // The exception provider the site hands in (SecurityTokenHelper).
            return new SecureTokenAPIWrapperProvider(settings, new SecurityTokenHelper.ExceptionLogProvider());
        }

        /// <summary>
        /// Each request gets a new agency key, so the private keys of tokens issued in different
        /// tests differ.
        /// </summary>
        private static CreateTokenRequestWrapperModel Request(string value) => new CreateTokenRequestWrapperModel
        {
            AgencySystemKey = Guid.NewGuid(),
            ApplicationID = "GTS",
            RequestName = "test",
            CustomerEmailAddress = "user@example.org",
            Value = value
        };

        /// <summary>
        /// The error message goes into the assertion so a failed issue shows why; Guid.Parse throws
        /// if Result is not a Guid, failing the test.
        /// </summary>
        private async Task<(CreateTokenRequestWrapperModel Request, Guid Token)> Issue(string value)
        {
            var request = Request(value);
            var created = await Provider().GetSecureToken(request);
            Assert.True(created.IsValid, created.ErrorMessage);
            return (request, Guid.Parse(created.Result));
        }

        [Fact]
        public async Task RequestedTokenAnswersItsValueOnceWhenExpired()
        {
            // The first immediate expire returns the value and ends the token; the second finds no
            // token, is invalid, and has a null result.
            var (_, token) = await Issue("programId=7&userId=3");

            var expired = await Provider().ExpireSecureToken(token);
            Assert.True(expired.IsValid);
            Assert.Equal("programId=7&userId=3", expired.Result);

            var again = await Provider().ExpireSecureToken(token);
            Assert.False(again.IsValid);
            Assert.Null(again.Result);
        }

        [Fact]
        public async Task ExpireWithDefaultTimeSpanLeavesTheTokenUsableForNow()
        {
            var (_, token) = await Issue("a=1");

            // Expiring with the default time span leaves the token live for a while, so both calls
            // return the value.
            var first = await Provider().ExpireSecureTokenWithDefaultTimeSpan(token);
            var second = await Provider().ExpireSecureTokenWithDefaultTimeSpan(token);

            Assert.Equal("a=1", first.Result);
            Assert.True(second.IsValid);
            Assert.Equal("a=1", second.Result);
            // An immediate expire still finds it, and ends it.
            Assert.True((await Provider().ExpireSecureToken(token)).IsValid);
            Assert.False((await Provider().ExpireSecureToken(token)).IsValid);
        }

        [Fact]
        public async Task ExpireWithPrivateKeysNeedsTheKeysTheTokenWasIssuedFor()
        {
            var (request, token) = await Issue("b=2");
            var keys = new ExpireTokenRequestWrapperModel
            {
                AgencySystemKey = request.AgencySystemKey,
                ApplicationID = request.ApplicationID,
                CustomerEmailAddress = request.CustomerEmailAddress,
                Token = token
            };

            // Same token and application, but a new agency key: the expire is refused and the
            // token stays usable, as the next call shows.
            var wrongKeys = await Provider().ExpireSecureTokenWithPrivateKeys(new ExpireTokenRequestWrapperModel
            {
                AgencySystemKey = Guid.NewGuid(), ApplicationID = keys.ApplicationID, CustomerEmailAddress = keys.CustomerEmailAddress, Token = token
            });
            Assert.False(wrongKeys.IsValid);

            var expired = await Provider().ExpireSecureTokenWithPrivateKeys(keys);
            Assert.True(expired.IsValid);
            Assert.Equal("b=2", expired.Result);
            Assert.False((await Provider().ExpireSecureTokenWithPrivateKeys(keys)).IsValid);
        }

        [Fact]
        public async Task ExpireWithPrivateKeysAndDefaultTimeSpanKeepsTheTokenForNow()
        {
            var (request, token) = await Issue("c=3");
            var keys = new ExpireTokenRequestWrapperModel
            {
                AgencySystemKey = request.AgencySystemKey,
                ApplicationID = request.ApplicationID,
                CustomerEmailAddress = request.CustomerEmailAddress,
                Token = token
            };

            // Both calls return the value, so the first one did not end the token.
            Assert.Equal("c=3", (await Provider().ExpireSecureTokenWithPrivateKeysAndDefaultTimeSpan(keys)).Result);
            Assert.Equal("c=3", (await Provider().ExpireSecureTokenWithPrivateKeysAndDefaultTimeSpan(keys)).Result);
        }

        [Fact]
        public async Task RefusedCredentialsComeBackAsErrorCode103()
        {
            // The wrong password makes the service refuse; the provider reports that as an invalid
            // response with code 103 and an Unauthorized message rather than throwing.
            var response = await Provider(password: "wrong").GetSecureToken(Request("d=4"));

            Assert.False(response.IsValid);
            Assert.Equal("103", response.ErrorCode);
            Assert.Contains("Unauthorized", response.ErrorMessage);
        }
    }
}
