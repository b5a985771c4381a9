/*
 * Provides admin-only endpoints, marked GeneralAccessControl("System Admin", true), to list, save
 * and delete element types through IElementTypeService. GetAll returns the service's query ordered
 * by ShortName. Save and Delete validate their input with a 400 before calling the service.
 */
using QuareRio.Repository.Domain;
using GenericTrackingSystem.Controllers.api;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using System.Linq;
using System.Web.Http;

namespace QuareRio.Controllers.api
{
    public class ElementTypesController : ApiBaseController
    {
        private readonly IElementTypeService _elementTypeService;

        public ElementTypesController(IElementTypeService elementTypeService, IPeopleService peopleService)
            : base(peopleService)
        {
            _elementTypeService = elementTypeService;
        }

        [Route("api/ElementTypes/GetAll")]
        [HttpGet]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GetAll()
        {
            // The ordering by ShortName is handed to the service as a lambda, and the query result
            // is returned as is.
            var elementTypeDTO = _elementTypeService.GetAllAsQueryable(q => q.OrderBy(e => e.ShortName), null);
            return Ok(elementTypeDTO);
        }

        [Route("api/ElementTypes/Save")]
        [HttpPost]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult Save([FromBody] ElementTypeDTO elementType)
        {
            if (elementType == null) return BadRequest("ElementType data is required.");
            // Whatever the service returns from Save is echoed back as the response body.
            var elementTypeDTO = _elementTypeService.Save(elementType);
            return Ok(elementTypeDTO);
        }

        [Route("api/ElementTypes/Delete")]
        [HttpDelete]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult Delete([FromUri] int elementTypeId)
        {
            // Zero or negative ids are refused before the service is reached.
            if (elementTypeId <= 0) return BadRequest("A valid elementTypeId is required.");
            // Success is an empty 200; any exception from the service escapes unhandled.
            _elementTypeService.Delete(elementTypeId);
            return Ok();
        }
    }
}
