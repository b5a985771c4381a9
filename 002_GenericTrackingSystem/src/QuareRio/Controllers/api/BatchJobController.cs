/*
 * Exposes one GET endpoint, behind the batch-service auth attribute, that calls the injected ESA
 * service's contract-data method and returns whatever that call yields in a 200 response.
 */
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using System.Web.Http;

namespace QuareRio.Controllers.api
{
    [BatchServiceAuth]
    public class BatchJobController : ApiController
    {
        private readonly IESAService _esaService;

        public BatchJobController(IESAService esaService)
        {
            _esaService = esaService;
        }

        [HttpGet]
        [Route("api/batchJob/esaContractData")]
        public IHttpActionResult GetEsaContractData()
        {
            var result = _esaService.GetESAContractDataAsync();
            return Ok(result);
        }
    }
}
