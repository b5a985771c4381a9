using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using StructureMap;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dependencies;
using System.Web.Http.Filters;
using System.Web.SessionState;

namespace GenericTrackingSystem.Utilities
{
    public class GeneralAccessControlAttribute : AuthorizationFilterAttribute
    {
        private HashSet<string> _roles;

        private readonly bool _skipProgramId;

        public GeneralAccessControlAttribute(string permissionToCheck = "", bool skipProgramId = false)
        {
            RoleLevel = permissionToCheck;
            _skipProgramId = skipProgramId;
        }

        /// <summary>
        /// The comma-separated roles to check, as the constructor's first argument gives them.
        /// </summary>
        public string RoleLevel
        {
            get { return string.Join(",", _roles); }
            set
            {
                _roles = (value ?? "").Split(',').ToHashSet(StringComparer.OrdinalIgnoreCase);
                _roles.Remove("");
            }
        }
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            if (actionContext == null) throw new ArgumentNullException(nameof(actionContext));
            if (_IsAuthenticated(actionContext) && _IsAuthorized(actionContext))
            {
                //Reset the session timeout.
                var newExpirationDate = DateTime.Now.AddMinutes(Constants.SESSION_EXPIRATION_IN_MINUTES);
                HttpContext.Current.Session.Timeout = Constants.SESSION_EXPIRATION_IN_MINUTES;
                HttpCookie cookie = new HttpCookie("sessionExpirationDate", newExpirationDate.ToString());
                cookie.Expires = DateTime.Now.AddDays(1);
                cookie.HttpOnly = false;
                HttpContext.Current.Response.Cookies.Remove("sessionExpirationDate"); //Remove the old one first.
                HttpContext.Current.Response.Cookies.Add(cookie);
                HttpContext.Current.Session["sessionExpirationDate"] = newExpirationDate;
            }
            else
            {
                //return response to redirect to login page.
                string authenticationType = System.Configuration.ConfigurationManager.AppSettings["AuthenticationType"];
                if (authenticationType == "ActiveDirectory")
                {
                    actionContext.Response = new HttpResponseMessage(System.Net.HttpStatusCode.Forbidden);
                }
                else
                    actionContext.Response = new HttpResponseMessage(System.Net.HttpStatusCode.Unauthorized);
            }
        }

        private bool _IsAuthenticated(HttpActionContext actionContext)
        {
            //get the cookies
            var cookies = actionContext.Request.Headers.GetCookies().FirstOrDefault();
            //if there are no cookies, the user is not authenticated.
            if (cookies == null) return false;

            //Check if there is a user cookie with a value
            var user = cookies["user"]?.ToString();
            if (string.IsNullOrEmpty(user)) return false;

            //user cookie value is in format of user=9A94FFBC-9F60-46F9-98FC-BCAA92B5265E
            var stringToCheck = user.Split('=')[1];

            //Check if the value in the user cookie is a GUID. If not the person is not authenticated.
            Guid guidCheck;
            if (Guid.TryParse(stringToCheck, out guidCheck) == false) return false;


            //Check if the user has timed out their session.
            var expirationDate = (DateTime?)HttpContext.Current.Session["sessionExpirationDate"];
            return (expirationDate.HasValue && expirationDate > DateTime.Now);
        }
        private bool _IsAuthorized(HttpActionContext actionContext)
        {
            //get the cookies
            var cookies = actionContext.Request.Headers.GetCookies().FirstOrDefault();
            //if there are no cookies, the user is not authenticated.
            if (cookies == null) return false;

            //Check if the program id is a number.
            var program = cookies["program"]?.ToString();
            var programId = program?.Split('=')[1];
            int intProgId;
            var programFound = int.TryParse(programId, out intProgId);
            IPeopleService _peopleService = GlobalConfiguration.Configuration.DependencyResolver.GetService(typeof(IPeopleService)) as IPeopleService;

            //user cookie value is in format of user=9A94FFBC-9F60-46F9-98FC-BCAA92B5265E
            var user = cookies["user"].ToString();
            var stringToCheck = user.Split('=')[1];

            //Check if the value in the user cookie is a GUID. If not the person is not authenticated.
            Guid guidCheck;
            if (Guid.TryParse(stringToCheck, out guidCheck) == false) return false;
            //Now use the GUID to get the person
            PeopleDTO person = _peopleService.GetPeopleFromGUID(guidCheck);
            //If the person could not be found, they are not authenticated.
            if (person == null || person.Username == null || (person.EndDate != null && person.EndDate <= DateTime.Now)) return false;
            //person is authenticated. Check the database to see if they possess the permission necessary
            //to access this resource.
            if (_roles.Count > 0)
            {
                //CHECK if the program Id is not set. then fail.
                if (!_skipProgramId && (programFound == false || intProgId < 1)) return false;

                var roles = new HashSet<string>(_roles, StringComparer.OrdinalIgnoreCase);

                //check if the person has access via NavigationsPrivleges to the requested path (not the client's Referer header)
                var requestUri = actionContext.Request.RequestUri;
                var privName = _peopleService.GetPrivilegeViaNavigationPrivilege(person.PersonProfileId, person.PeopleId, requestUri, intProgId);
                if (!string.IsNullOrEmpty(privName) && !roles.Contains(privName))
                    roles.Add(privName);

                HashSet<string> privs = _peopleService.GetPrivilegeNames(person.PersonProfileId, intProgId, _skipProgramId).ToHashSet(StringComparer.OrdinalIgnoreCase);

                return roles.Intersect(privs).Any();
            }
            else
                return true; //no roles to check. everyone has permission to access.
        }
    }
}
