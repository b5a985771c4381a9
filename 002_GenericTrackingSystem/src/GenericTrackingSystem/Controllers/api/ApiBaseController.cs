using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;

namespace GenericTrackingSystem.Controllers.api
{
    /// <summary>
    /// Base of the Web API controllers. The signed-in person is the one whose GUID the "user"
    /// cookie carries; the "program" and "application" cookies name the program and application
    /// the request works on.
    /// </summary>
    public abstract class ApiBaseController : ApiController
    {
        private readonly IPeopleService _peopleService;

        protected ApiBaseController(IPeopleService peopleService)
        {
            _peopleService = peopleService;
        }

        /// <summary>
        /// The GUID of the "user" cookie, or null when there is none.
        /// </summary>
        protected Guid? GetLoggedInUserGuid()
        {
            return Guid.TryParse(GetCookie("user"), out var userGuid) ? userGuid : (Guid?)null;
        }

        /// <summary>
        /// The person the "user" cookie resolves to, or null.
        /// </summary>
        protected PeopleDTO GetLoggedInPeople()
        {
            var userGuid = GetLoggedInUserGuid();
            return userGuid.HasValue ? _peopleService.GetPeopleFromGUID(userGuid.Value) : null;
        }

        protected int? GetLoggedInPeopleId()
        {
            return GetLoggedInPeople()?.PeopleId;
        }

        /// <summary>
        /// The person, program and application of the request; 0 for any that it does not name.
        /// </summary>
        protected RequestAccessCookiesDTO GetRequestAccessCookies()
        {
            int.TryParse(GetCookie("program"), out var programId);
            int.TryParse(GetCookie("application"), out var applicationId);
            return new RequestAccessCookiesDTO
            {
                PeopleId = GetLoggedInPeopleId() ?? 0,
                ZENDALIXProgramId = programId,
                ZENDALIXApplicationId = applicationId
            };
        }

        private string GetCookie(string name)
        {
            return Request?.Headers.GetCookies(name).FirstOrDefault()?[name]?.Value;
        }
    }
}
