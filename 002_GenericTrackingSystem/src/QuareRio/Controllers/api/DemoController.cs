/*
 * Returns one ZENDALIXApplication row by id from a controller-owned TrackingSystem context, and
 * answers 400 Bad Request when no row has that id.
 */
using QuareRio.Repository.Domain;
using GenericTrackingSystem.Utilities;
using System.Linq;
using System.Web.Http;


namespace QuareRio.Controllers.api
{
    public class DemoController : ApiController
    {
        private TrackingSystem _context;

        public DemoController()
        {
            _context = new TrackingSystem();
        }

        protected override void Dispose(bool disposing)
        {
            _context.Dispose();
        }

        // GET /api/Demo
        [Route("api/Demo")]
        [GeneralAccessControl("", false)]
        public IHttpActionResult Get(int id)
        {
            // SingleOrDefault returns null when nothing matches, which the branch below turns into
            // 400, and throws if more than one row has the id.
            ZENDALIXApplication applications = _context.ZENDALIXApplications.SingleOrDefault(s => s.ZENDALIXApplicationId == id);
            if (applications != null)
            {
                return Ok(applications);
            }
            else
                return BadRequest();
        }
    }
}
