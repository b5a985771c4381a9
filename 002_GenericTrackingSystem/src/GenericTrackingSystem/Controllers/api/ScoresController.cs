/*
 * Exposes score administration over HTTP. Each of the four actions passes its input straight to
 * IScoreService and returns either the service result or nothing in a 200 response. All four carry
 * GeneralAccessControl with RoleLevel "System Admin". The people service is only handed on to the
 * base controller.
 */
using AutoMapper.QueryableExtensions;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using System.Web.Http;

namespace GenericTrackingSystem.Controllers.api
{
    public class ScoresController : ApiBaseController
    {
        private readonly IScoreService _scoreService;

        public ScoresController(IScoreService scoreService, IPeopleService peopleService) : base(peopleService)
        {
            _scoreService = scoreService;
        }

        [HttpGet]
        [Route("api/Scores/GetScoresAdminViewModel")]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult GetScoresAdminViewModel()
        {
            var viewModel = _scoreService.GetScoresAdminViewModel();
            return Ok(viewModel);
        }

        [HttpGet]
        [Route("api/Scores/GetScoreViewModel")]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult GetScoreViewModel(int? scoreId)
        {
            // scoreId is nullable, so a request without it reaches the service as null.
            var viewModel = _scoreService.GetScoreViewModel(scoreId);
            return Ok(viewModel);
        }

        [HttpPost]
        [Route("api/Scores/SaveScore")]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult SaveScore([FromBody]SaveScoreDTO saveScore)
        {
            // Nothing is validated here, so a missing body binds as null and is passed on as null.
            _scoreService.SaveScore(saveScore);
            return Ok(); ;
        }


        [HttpDelete]
        [Route("api/Scores/DeleteScore")]
        [GeneralAccessControl(RoleLevel = "System Admin")]
        public IHttpActionResult DeleteScore(int scoreId)
        {
            // The caller gets an empty 200 whenever DeleteScore does not throw.
            _scoreService.DeleteScore(scoreId);
            return Ok(); ;
        }
    }
}
