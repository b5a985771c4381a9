// Stand-in for the outside Keystone login service that 001_WelvoTroWebAPIClient calls (not the real service).
// It signs in the users of a data file (keystone-users.json beside StandIns.exe, or --keystone-users path)
// and keeps the sessions it opens in memory. It answers the Keystonelogin routes of a site's sign-in:
//   POST api/Keystonelogin/Login (body LoginUser)    -> UserSessionProfileInfo: a new session (SessionID counts up
//        from 1) with the user's GUID and profile. A wrong password or unknown user name is refused as an
//        answer, not an error: HTTP 200 with Success false, a Message and no session.
//   GET  api/Keystonelogin/CheckSession?sessionID&keystoneIdUserGuid&appCode -> GeneralResponse, Success true
//        while that session is open for that user and application.
//   GET  api/Keystonelogin/GetSessionInfo?sessionID&appCode -> UserSessionInfo, Success true while it is open.
//   POST api/Keystonelogin/LogOut?sessionID&userName&appCode -> true when it closed that user's open session, else false.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    public class KeystoneStandIn : IStandIn
    {
        private class Session
        {
            public JObject User;
            public Guid AppCode;
        }

        private readonly JArray _users;
        private readonly ConcurrentDictionary<int, Session> _open = new ConcurrentDictionary<int, Session>();
        private int _lastSessionId;

        public KeystoneStandIn(string usersFile)
        {
            _users = JArray.Parse(File.ReadAllText(usersFile));
        }

        public bool Handle(HttpListenerContext context, string path, string body)
        {
            const string prefix = "api/Keystonelogin/";
            if (!path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                return false;

            var query = context.Request.QueryString;
            int.TryParse(query["sessionID"], out var sessionId);
            Guid.TryParse(query["appCode"], out var appCode);
            switch (context.Request.HttpMethod + " " + path.Substring(prefix.Length).ToLowerInvariant())
            {
                case "POST login":
                    Program.WriteJson(context, 200, Login(JObject.Parse(body)));
                    return true;
                case "GET checksession":
                    Guid.TryParse(query["keystoneIdUserGuid"], out var userGuid);
                    var mine = Find(sessionId, appCode) is Session open && (Guid)open.User["KeystoneIdUserGuid"] == userGuid;
                    Program.WriteJson(context, 200, Answer(mine, mine ? null : "The session is not open for this user."));
                    return true;
                case "GET getsessioninfo":
                    Program.WriteJson(context, 200, SessionInfo(sessionId, Find(sessionId, appCode)));
                    return true;
                case "POST logout":
                    var session = Find(sessionId, appCode);
                    var closed = session != null
                        && string.Equals(session.User.Value<string>("UserName"), query["userName"], StringComparison.OrdinalIgnoreCase)
                        && _open.TryRemove(sessionId, out _);
                    Program.WriteJson(context, 200, closed);
                    return true;
                default:
                    return false;
            }
        }

        private JObject Login(JObject login)
        {
            var user = _users.OfType<JObject>().FirstOrDefault(u =>
                string.Equals(u.Value<string>("UserName"), login.Value<string>("UserName"), StringComparison.OrdinalIgnoreCase));
            if (user == null || user.Value<string>("Password") != login.Value<string>("Password"))
                return Answer(false, "The user name or password is incorrect.");

            var sessionId = Interlocked.Increment(ref _lastSessionId);
            var session = new Session { User = user, AppCode = Guid.TryParse(login.Value<string>("AppCode"), out var app) ? app : Guid.Empty };
            _open[sessionId] = session;
            var answer = SessionInfo(sessionId, session);
            var profile = (JObject)user.DeepClone();
            profile.Remove("Password");
            answer["UserProfile"] = profile;
            return answer;
        }

        /// <summary>The open session of that ID for that application, or null.</summary>
        private Session Find(int sessionId, Guid appCode)
        {
            return _open.TryGetValue(sessionId, out var session) && session.AppCode == appCode ? session : null;
        }

        private static JObject SessionInfo(int sessionId, Session session)
        {
            if (session == null)
                return Answer(false, "The session is not open.");
            var answer = Answer(true, null);
            answer["SessionID"] = sessionId;
            answer["KeystoneIdUserGuid"] = session.User["KeystoneIdUserGuid"];
            answer["UserName"] = session.User["UserName"];
            return answer;
        }

        private static JObject Answer(bool success, string message)
        {
            return new JObject { ["Success"] = success, ["Message"] = message };
        }
    }
}
