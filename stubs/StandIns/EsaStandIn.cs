// Stand-in for the outside Data Transfer API of the funding system (ESA) that EsaApiHttpClient calls (not the real service).
// Its data is a small file (esa-data.json beside StandIns.exe, or --esa-data path): the ESA programs, the contracts of their
// grantees (one row per ESA application, with its ESA program as ProgramId), the partner admins' assigned contracts, and the
// report rows of the applications (with the program here as ZendalixProgramId) with their invoices and invoice lines.
//   POST api/Users/BearerToken {username, password} -> {Token, Expiration} (one hour) for the configured user
//        (--esa-user U --esa-password P); 401 for any other.
//   Each GET needs "Authorization: Bearer <token>" with a token it issued that has not expired, or it answers 401:
//   GET api/partnerAdmin/getassignedContract?email&fein -> the contracts assigned to that user, of that FEIN when one is given
//   GET api/PartnerAdmin/GetESAGranteeByEsaProgramIdAndFein?programId&feinId -> the first such assigned contract, or null
//   GET api/PartnerAdmin/GetEsaPrograms -> the programs
//   GET api/PartnerAdmin/GetGranteeByEsaProgramId?esaProgramId -> the contracts of that ESA program
//   GET api/PartnerAdmin/GetGranteeEsaData?contractNumber -> the first contract of that number, or null
//   GET api/ReportData/getEsaApplicationAndGranteeData?esaId -> the contract of that ESA id, or null
//   GET api/ReportData/getBosApprovedProjects | getBosFundsAvailable | getBosLegislativeDistricts | getBosProjectList |
//       getEsaReportData -> {EsaApplicationData, EsaInvoices, EsaInvoiceItems}: the report rows matching every filter of the
//       query, with the invoices and invoice lines of their ESA ids. A filter is a comma-separated list (empty or "null"
//       filters nothing): zendalixProgramId and programId -> ZendalixProgramId, esaId -> EsaId, status -> EsaAppStatus,
//       fiscalYears -> FY, quareRioStatuses -> QuareRioStatus, counties -> CountyName, contractFilter -> ContractNumber.
//       getEsaReportData leaves out the invoices unless getInvoiceData=true, Codes unless getSiteCodes=true and
//       ProjectManager unless getProjectManager=true.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    public class EsaStandIn : IStandIn
    {
        private static readonly Dictionary<string, string> Filters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["zendalixProgramId"] = "ZendalixProgramId", ["programId"] = "ZendalixProgramId", ["esaId"] = "EsaId",
            ["status"] = "EsaAppStatus", ["fiscalYears"] = "FY", ["quareRioStatuses"] = "QuareRioStatus",
            ["counties"] = "CountyName", ["contractFilter"] = "ContractNumber",
        };

        private readonly JObject _data;
        private readonly string _user;
        private readonly string _password;
        private readonly ConcurrentDictionary<string, DateTime> _tokens = new ConcurrentDictionary<string, DateTime>();

        public EsaStandIn(string dataFile, string user, string password)
        {
            _data = JObject.Parse(File.ReadAllText(dataFile));
            _user = user;
            _password = password;
        }

        public bool Handle(HttpListenerContext context, string path, string body)
        {
            var query = context.Request.QueryString;
            JToken answer;
            switch (context.Request.HttpMethod + " " + path.ToLowerInvariant())
            {
                case "POST api/users/bearertoken":
                    var login = JObject.Parse(body);
                    if (_user == null || login.Value<string>("username") != _user || login.Value<string>("password") != _password)
                    {
                        Program.WriteJson(context, 401, new JObject { ["Message"] = "The user name or password is incorrect." });
                        return true;
                    }
                    var token = Guid.NewGuid().ToString("N");
                    _tokens[token] = DateTime.UtcNow.AddHours(1);
                    Program.WriteJson(context, 200, new JObject { ["Token"] = token, ["Expiration"] = _tokens[token] });
                    return true;
                case "GET api/partneradmin/getassignedcontract":
                    answer = new JArray(Rows("Assignments").Where(a => Is(a, "UserEmail", query["email"])
                        && (string.IsNullOrEmpty(query["fein"]) || Is(a, "FEIN", query["fein"]))));
                    break;
                case "GET api/partneradmin/getesagranteebyesaprogramidandfein":
                    answer = Rows("Assignments").FirstOrDefault(a => Is(a, "EsaProgramId", query["programId"]) && Is(a, "FEIN", query["feinId"]));
                    break;
                case "GET api/partneradmin/getesaprograms":
                    answer = _data["Programs"];
                    break;
                case "GET api/partneradmin/getgranteebyesaprogramid":
                    answer = new JArray(Rows("Contracts").Where(c => Is(c, "ProgramId", query["esaProgramId"])));
                    break;
                case "GET api/partneradmin/getgranteeesadata":
                    answer = Rows("Contracts").FirstOrDefault(c => Is(c, "ContractNumber", query["contractNumber"]));
                    break;
                case "GET api/reportdata/getesaapplicationandgranteedata":
                    answer = Rows("Contracts").FirstOrDefault(c => Is(c, "EsaId", query["esaId"]));
                    break;
                case "GET api/reportdata/getbosapprovedprojects":
                case "GET api/reportdata/getbosfundsavailable":
                case "GET api/reportdata/getboslegislativedistricts":
                case "GET api/reportdata/getbosprojectlist":
                    answer = Report(query, true, true, true);
                    break;
                case "GET api/reportdata/getesareportdata":
                    answer = Report(query, Flag(query, "getInvoiceData"), Flag(query, "getSiteCodes"), Flag(query, "getProjectManager"));
                    break;
                default:
                    return false;
            }

            var header = context.Request.Headers["Authorization"] ?? "";
            if (!header.StartsWith("Bearer ") || !_tokens.TryGetValue(header.Substring(7).Trim(), out var expires) || expires < DateTime.UtcNow)
                Program.WriteJson(context, 401, new JObject { ["Message"] = "Authorization has been denied for this request." });
            else
                Program.WriteJson(context, 200, answer);
            return true;
        }

        private IEnumerable<JObject> Rows(string list) => _data[list].OfType<JObject>();

        private static bool Is(JObject row, string field, string value) => string.Equals((string)row[field], value, StringComparison.OrdinalIgnoreCase);

        private static bool Flag(NameValueCollection query, string name) => string.Equals(query[name], "true", StringComparison.OrdinalIgnoreCase);

        /// <summary>Whether the row's field is one of the filter's values; an empty or "null" filter takes every row.</summary>
        private static bool Matches(JObject row, string field, string filter) =>
            string.IsNullOrEmpty(filter) || filter == "null" || filter.Split(',').Any(value => Is(row, field, value.Trim()));

        private JObject Report(NameValueCollection query, bool withInvoices, bool withCodes, bool withProjectManager)
        {
            var filters = query.AllKeys.Where(key => key != null && Filters.ContainsKey(key)).ToList();
            var rows = Rows("Applications").Where(row => filters.All(key => Matches(row, Filters[key], query[key])))
                .Select(row => (JObject)row.DeepClone()).ToList();
            foreach (var row in rows)
            {
                if (!withCodes) row["Codes"] = null;
                if (!withProjectManager) row["ProjectManager"] = null;
            }
            var esaIds = rows.Select(row => (string)row["EsaId"]).ToList();
            JArray Invoices(string list) => new JArray(withInvoices ? Rows(list).Where(i => esaIds.Contains((string)i["EsaId"])) : Enumerable.Empty<JObject>());
            return new JObject { ["EsaApplicationData"] = new JArray(rows), ["EsaInvoices"] = Invoices("Invoices"), ["EsaInvoiceItems"] = Invoices("InvoiceItems") };
        }
    }
}
