/*
 * Serves tab administration over HTTP by forwarding each request to ITabService. The tab detail
 * actions carry GeneralAccessControl without a role level and check required ids and the title
 * themselves, answering 400 before the service is called. The tab, tab property and tab row
 * actions carry RoleLevel "System Admin" and pass their input on unchecked. Several actions fetch
 * the logged-in person, or that person's id, from ApiBaseController and hand it to the service.
 * Most actions return the service result in a 200 response.
 */
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using System.Web.Http;

namespace GenericTrackingSystem.Controllers.api
{
    public class TabController : ApiBaseController
    {
        private readonly ITabService _tabService;
        public TabController(IPeopleService peopleService, ITabService tabService) : base(peopleService)
        {
            _tabService = tabService;
        }

        [Route("api/tab/saveTabDetail")]
        [HttpPost]
        [GeneralAccessControl]
        public IHttpActionResult SaveTabDetail([FromBody]TabDetailDTO tabDetail)
        {
            // Creating a detail needs an application id, a property id and a non-empty title. A
            // zero id counts as missing, and so does a null body.
            if (tabDetail == null || tabDetail.ZENDALIXApplicationId == 0 || tabDetail.PropId == 0 || string.IsNullOrEmpty(tabDetail.Title))
            {
                return BadRequest();
            }

            return Ok(_tabService.SaveTabDetail(tabDetail));
        }

        [Route("api/tab/deleteTabDetail")]
        [HttpDelete]
        [GeneralAccessControl]
        public IHttpActionResult DeleteTabDetail([FromBody]TabDetailDTO tabDetail)
        {
            // Value throws when GetLoggedInPeopleId returns null, and this line runs before the
            // body check, so that case fails ahead of any 400.
            int peopleId = GetLoggedInPeopleId().Value;
            // Deleting identifies the detail by TabDetailId rather than PropId, and it needs no
            // title.
            if (tabDetail == null || tabDetail.ZENDALIXApplicationId == 0 || tabDetail.TabDetailId == 0)
            {
                return BadRequest();
            }

            return Ok(_tabService.DeleteTabDetail(tabDetail, peopleId));
        }

        [Route("api/tab/updateTabDetail")]
        [HttpPost]
        [GeneralAccessControl]
        public IHttpActionResult UpdateTabDetail([FromBody]TabDetailDTO tabDetail)
        {
            // Updating needs the same application id and title as creating, but it targets an
            // existing detail through TabDetailId instead of PropId.
            if (tabDetail == null || tabDetail.ZENDALIXApplicationId == 0 || tabDetail.TabDetailId == 0 || string.IsNullOrEmpty(tabDetail.Title))
            {
                return BadRequest();
            }

            return Ok(_tabService.UpdateTabDetail(tabDetail));
        }

        [Route("api/tab/getTabAdminViewModel")]
        [HttpGet]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult GetTabAdminViewModel()
        {
            // The caller's id is forwarded because GetTabAdminViewModel takes a person id.
            int peopleId = GetLoggedInPeopleId().Value;
            var viewModel = _tabService.GetTabAdminViewModel(peopleId);
            return Ok(viewModel);
        }

        [Route("api/tab/saveTab")]
        [HttpPost]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult SaveTab([FromBody]TabDTO tab)
        {
            int peopleId = GetLoggedInPeopleId().Value;
            // Unlike the detail actions, the tab body is not checked for null or zero ids before
            // the service call.
            var viewModel = _tabService.SaveUpdateTab(tab, peopleId);
            return Ok(viewModel);
        }

        [Route("api/tab/deleteTab")]
        [HttpDelete]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult DeleteTab(int tabId)
        {
            // DeleteTab and the row actions pass the whole person object from GetLoggedInPeople,
            // not just the id.
            var people = GetLoggedInPeople();
            return Ok(_tabService.DeleteTab(tabId, people));
        }

        [Route("api/tab/deleteTabProp")]
        [HttpDelete]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult DeleteTabProp (int tabPropId)
        {
            return Ok(_tabService.DeleteTabProp(tabPropId));
        }

        /// <summary>
        /// This action and the three row actions have no FromBody attribute, but Web API binds
        /// complex-type parameters from the request body by default.
        /// </summary>
        [Route("api/tab/saveTabProp")]
        [HttpPost]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult SaveTabProp (SavePropConfigDTO savePropConfig)
        {
            var people = GetLoggedInPeople();
            // If GetLoggedInPeople returned null, reading PeopleId here would throw a
            // NullReferenceException.
            return Ok(_tabService.SaveUpdateTabProp(savePropConfig, people.PeopleId));
        }

        [Route("api/tab/GetTabPropConfigViewModel")]
        [HttpGet]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult GetTabPropConfigViewModel(int tabId)
        {
            var peopleId = GetLoggedInPeopleId().Value;
            return Ok(_tabService.GetTabPropConfigViewModel(tabId));
        }

        [Route("api/tab/GetEditTabPropViewModel")]
        [HttpGet]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult GetEditTabPropViewModel(int? tabPropId, int? elementTypeId)
        {
            var peopleId = GetLoggedInPeopleId().Value;
            // Both ids are optional and are forwarded as given, nulls included.
            return Ok(_tabService.GetEditTabPropViewModel(tabPropId, elementTypeId));
        }
        [HttpPost]
        [Route("api/tab/InsertTabRow")]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult InsertTabRow(InsertTabRowDTO insertTabRow)
        {
            var people = GetLoggedInPeople();
            // The row actions pass back no result: they return an empty 200 when the service call
            // does not throw.
            _tabService.InsertTabRow(insertTabRow, people);
            return Ok();
        }
        [HttpPost]
        [Route("api/tab/MoveTabRow")]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult MoveTabRow(MoveTabRowDTO moveTabRow)
        {
            var people = GetLoggedInPeople();
            _tabService.MoveTabRow(moveTabRow, people);
            return Ok();
        }
        [HttpPost]
        [Route("api/tab/DeleteTabRow")]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult DeleteTabRow(DeleteTabRowDTO deleteTabRow)
        {
            var people = GetLoggedInPeople();
            _tabService.DeleteTabRow(deleteTabRow, people);
            return Ok();
        }
    }
}
