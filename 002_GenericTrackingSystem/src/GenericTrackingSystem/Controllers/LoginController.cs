using System;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Mvc;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;

namespace GenericTrackingSystem.Controllers
{
    /// <summary>
    /// Sign-in through the Keystone login service: the person is brought into People, a people session
    /// is opened, and its GUID becomes the "user" cookie that the access checks read.
    /// </summary>
    public class LoginController : MvcBaseController
    {
        public LoginController(IPeopleService peopleService) : base(peopleService)
        {
        }

        [HttpGet]
        public ActionResult Index()
        {
            return View(new LoginDTO());
        }

        /// <summary>
        /// Signs in and goes to the dashboard; a refused sign-in shows the form again with 401.
        /// </summary>
        [HttpPost]
        public ActionResult Index(LoginDTO login)
        {
            var people = Constants.AuthType_KeystoneLogin == System.Configuration.ConfigurationManager.AppSettings["AuthenticationType"]
                ? PeopleService.SyncKeystoneUserAdmin(login).FirstOrDefault()
                : null;
            if (people == null)
            {
                Response.StatusCode = (int)HttpStatusCode.Unauthorized;
                ViewBag.LoginError = "The user name or password is not valid.";
                return View(login);
            }

            var session = PeopleService.CreatePeopleSession(people.PeopleId);
            Response.Cookies.Add(new HttpCookie("user", session.SessionId.ToString()) { HttpOnly = true });
            Session["sessionExpirationDate"] = DateTime.Now.AddMinutes(Constants.SESSION_EXPIRATION_IN_MINUTES);
            return RedirectToAction("Index", "Dashboard");
        }
    }
}
